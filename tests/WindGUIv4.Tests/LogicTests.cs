/*
 * Unit tests of the program's logic and view-model classes that need no device or network peer.
 * They cover firmware-version checks, pipe names, validation of rule rows, copies into a
 * configuration page, checkbox lists, collection notifications, adapter lists and curve points.
 * Each test builds its own objects, so the tests share no state and can run in any order.
 * validRule supplies the error-free rule that the rule tests change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using WindGUIv4.UTILITIES;
using WindladenGUI.LOGIC;
using Xunit;

namespace WindGUIv4.Tests
{
    public class LogicTests
    {
        /// <summary>
        /// The nine numeric fields are set so that HasErrors is false. A rule that is built without
        /// them reports errors.
        /// </summary>
        private static ruleDataGrid validRule()
        {
            return new ruleDataGrid { dgStopPort = "0", dgStopChn = "1", dgStopNote = "0", dgRecvPort = "0", dgRecvChn = "16",
                dgStartNote = "36", dgEndNote = "127", dgFirstOut = "1", dgTransposition = "-12" };
        }

        [Fact]
        public void FwCheckAcceptsSupportedVersionsOnly()
        {
            Assert.True(FirmwareUtils.FwCheck("WL_FW_5_5_23"));
            Assert.True(FirmwareUtils.FwCheck("WL_FW_6_9_40"));
            Assert.True(FirmwareUtils.FwCheck("WL_FW_5_6_0"));
            Assert.True(FirmwareUtils.FwCheck("WL_FW_6_0_1"));
            Assert.False(FirmwareUtils.FwCheck(""));
            Assert.False(FirmwareUtils.FwCheck("WL_FW_5_5"));
            Assert.False(FirmwareUtils.FwCheck("WL_FW_5_x_23"));
            Assert.False(FirmwareUtils.FwCheck("WL_FW_7_5_23"));
            Assert.False(FirmwareUtils.FwCheck("WL_FW_5_4_23"));
            Assert.False(FirmwareUtils.FwCheck("WL_FW_5_5_22"));
        }

        [Fact]
        public void ConvertPipeToStringCountsInGroupsOfTwelve()
        {
            var logic = new logic();
            Assert.Equal("1", logic.convertPipeToString(12, 0));
            Assert.Equal("B", logic.convertPipeToString(12, 1));
            Assert.Equal("A12", logic.convertPipeToString(11, 2));
            Assert.Equal("A", logic.convertPipeToString(25, 3));
        }

        [Fact]
        public void RuleFieldsAreCheckedAsTheyChange()
        {
            // A rule whose fields were never set already has errors. Only after validRule fills
            // the fields is it error-free.
            Assert.True(new ruleDataGrid().HasErrors);
            ruleDataGrid rule = validRule();
            Assert.False(rule.HasErrors);

            var changed = new List<string>();
            // The three bad values are channel 17, note 128 and a non-integer output. Each raises
            // ErrorsChanged once, named after its property, in the order the values were set.
            rule.ErrorsChanged += (sender, e) => changed.Add(e.PropertyName);
            rule.dgStopChn = "17";
            rule.dgStartNote = "128";
            rule.dgFirstOut = "1.5";
            Assert.Equal(new[] { "dgStopChn", "dgStartNote", "dgFirstOut" }, changed);
            // dgStartNote holds exactly one message, and a field that was never changed holds
            // none.
            Assert.Single(rule.GetErrors("dgStartNote").Cast<string>());
            Assert.Empty(rule.GetErrors("dgStopNote").Cast<string>());

            // Fixing two of the three fields still leaves HasErrors true. It only turns false once
            // dgFirstOut is valid too, so it covers every field and not just the last one changed.
            rule.dgStopChn = "16";
            rule.dgStartNote = "127";
            Assert.True(rule.HasErrors);
            rule.dgFirstOut = "2";
            Assert.False(rule.HasErrors);
        }

        [Fact]
        public void RuleCopyIsIndependent()
        {
            ruleDataGrid rule = validRule();
            // The bank and comment are moved off their defaults. A matching value on the copy then
            // shows that it was copied and not just defaulted.
            rule.SelectedBankEnd = EBANK.E_BANK_H;
            rule.dgComment = "Pedal";
            ruleDataGrid copy = rule.copy();
            // An invalid channel and a new comment written to the copy must leave the original's
            // fields and error state as they were. The copy has its own errors.
            copy.dgStopChn = "99";
            copy.dgComment = "Manual";

            Assert.Equal("1", rule.dgStopChn);
            Assert.Equal("Pedal", rule.dgComment);
            Assert.False(rule.HasErrors);
            Assert.True(copy.HasErrors);
            Assert.Equal(EBANK.E_BANK_H, copy.SelectedBankEnd);
        }

        [Fact]
        public void SetDataKeepsCopiesOfItsSources()
        {
            var thc = new thc();
            var modus = new modus { Selected = EMODUS.E_MOD_1 };
            var noteOff = new boolProperty();
            var noteStrict = new boolProperty();
            ruleDataGrid rule = validRule();
            var global = new GlobalAllNotesOff { Selected = GlobalAllNotesOff.GlobalAllNotesOffEnum.Active };
            var page = new ConfigurationPageData();
            page.SetData(thc, modus, noteOff, noteStrict, rule, global);

            // Each source is changed after SetData, through an array element, a property or
            // setAll. The page must still show the values from the time of the call, so it keeps
            // copies and not the source objects.
            thc.Values[0] = 5;
            modus.Selected = EMODUS.E_MOD_2;
            noteOff.Values[1] = true;
            noteStrict.setAll(new boolProperty { Values = Enumerable.Repeat(true, 8).ToArray() });
            rule.dgEndNote = "3";
            global.Selected = GlobalAllNotesOff.GlobalAllNotesOffEnum.Inactive;

            Assert.Equal(0, page.Thc.Values[0]);
            Assert.Equal(EMODUS.E_MOD_1, page.Modus.Selected);
            Assert.False(page.NoteOff.Values[1]);
            Assert.DoesNotContain(true, page.NoteStrict.Values);
            // The page keeps "127" from validRule, although the source rule now holds "3".
            Assert.Equal("127", page.Parameter.dgEndNote);
            Assert.Equal(GlobalAllNotesOff.GlobalAllNotesOffEnum.Active, page.GlobalAllNotesOff.Selected);
        }

        [Fact]
        public void CheckboxPropertiesAreTheirListEntries()
        {
            var model = new CheckboxListViewModel();
            // Every BoolWrapper property must be the very object in Checkboxes whose Label equals
            // the property's name. Writing through the property is then seen in the list.
            foreach (var property in typeof(CheckboxListViewModel).GetProperties().Where(p => p.PropertyType == typeof(BoolWrapper)))
            {
                Assert.Same(model.Checkboxes.Single(c => c.Label == property.Name), property.GetValue(model));
            }
            // velocity is the entry at index 11, so setting it through the property shows there.
            model.velocity.Value = false;
            Assert.False(model.Checkboxes[11].Value);
        }

        [Fact]
        public void ItemChangesResetTheCollectionWhileItemsBelongToIt()
        {
            ruleDataGrid first = validRule();
            ruleDataGrid second = validRule();
            // first comes in through the constructor and second through Add, and changes to both
            // must be watched.
            var rules = new ObservableCollectionWithItemNotify<ruleDataGrid>(new[] { first });
            rules.Add(second);
            var actions = new List<string>();
            rules.CollectionChanged += (sender, e) => actions.Add(e.Action.ToString());

            // A property change on any item raises CollectionChanged with the action Reset, once
            // per change.
            first.dgComment = "a";
            second.dgChecked = true;
            Assert.Equal(new[] { "Reset", "Reset" }, actions);

            // Once an item is removed, its changes raise nothing. The collection stops listening
            // to items that leave it.
            rules.Remove(first);
            actions.Clear();
            first.dgComment = "b";
            Assert.Empty(actions);
        }

        [Fact]
        public void NetAdapterBoxListsItsInterfaces()
        {
            // This relies on the machine having at least one network interface.
            var box = new NetAdapterBox();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                box.InterfaceList.Add(adapter);
            }
            Assert.NotEmpty(box.IndexList);
            // IndexList and ID follow InterfaceList in the same order, holding each adapter's Name
            // and Id.
            Assert.Equal(box.InterfaceList.Select(a => a.Name), box.IndexList);
            Assert.Equal(box.InterfaceList.Select(a => a.Id), box.ID);
        }

        [Fact]
        public void LinearPlotFollowsTheCurveValues()
        {
            // Update's four arguments set, in order, the middle point's y, the middle point's x, y
            // at x 0 and y at x 127. So Update(300, 64, 10, 900) moves (20,200) to (64,300), and
            // the ends to (0,10) and (127,900).
            DynamicPlots plot = new paramDataSet(4).LinearPlot;
            Assert.Equal(new[] { new Point(0, 0), new Point(20, 200), new Point(127, 1023) }, plot.Points);
            plot.Update(300, 64, 10, 900);
            Assert.Equal(new[] { new Point(0, 10), new Point(64, 300), new Point(127, 900) }, plot.Points);
        }
    }
}
