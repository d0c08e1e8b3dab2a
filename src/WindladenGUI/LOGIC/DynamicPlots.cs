using System.Collections.ObjectModel;
using System.Windows;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// Points of a pipe's linear response curve for a chart: output amplitude over note-on
    /// velocity 0 to 127, from the output minimum through the threshold at the knee to the output
    /// maximum.
    /// </summary>
    public class DynamicPlots
    {
        public ObservableCollection<Point> Points { get; } = new ObservableCollection<Point>();

        public DynamicPlots(int iThreshold, int iLinearKnee, int iLinearOutputMin, int iLinearOutputMax)
        {
            Update(iThreshold, iLinearKnee, iLinearOutputMin, iLinearOutputMax);
        }

        public void Update(int threshold, int knee, int outputMin, int outputMax)
        {
            Points.Clear();
            Points.Add(new Point(0, outputMin));
            Points.Add(new Point(knee, threshold));
            Points.Add(new Point(127, outputMax));
        }
    }
}
