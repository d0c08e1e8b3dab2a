/*
 * Keeps the shown-or-hidden state of fifty named UI elements in one string-keyed dictionary. The
 * constructor fills it, and every element starts as Visible. Each named property looks up its own
 * key through GetVisibility every time it is read. Because of that, the properties and direct
 * access to VisibilityMap hand out the same wrapper objects, and a Value changed through one path
 * is seen through the other. The class raises no change notifications of its own, and a property
 * returns null whenever its key is missing from the map.
 */
using System.Collections.Generic;
using System.Windows;

namespace WindladenGUI.LOGIC
{
	/// <summary>
	/// For all fifty entries, the dictionary key, the property name and the wrapper's Label are the
	/// same string. If one of them is renamed without the others, the matching property quietly
	/// returns null instead of failing at build time.
	/// </summary>
	public class VisibilityListViewModel
	{
		/// <summary>
		/// Being get-only stops the reference from being replaced, but the dictionary itself can
		/// still be changed. Removing a key makes its property return null, and storing a new
		/// wrapper under a key makes later property reads return the new object. Lookups use the
		/// default string comparer, so keys are case-sensitive.
		/// </summary>
		public Dictionary<string, VisibilityWrapper> VisibilityMap { get; }

		/// <summary>
		/// An unknown key gives null rather than an exception. For example,
		/// GetVisibility("labelnoteon") returns null because the stored key is "labelNoteOn". A
		/// null key still throws ArgumentNullException from TryGetValue, so callers that build keys
		/// at run time must not pass null.
		/// </summary>
		public VisibilityWrapper GetVisibility(string key)
		{
			// This is a single hash lookup. The result is the stored wrapper reference itself, so
			// callers that change its Value change the entry held in the map.
			return VisibilityMap.TryGetValue(key, out var value) ? value : null;
		}

		/// <summary>
		/// The lookup runs again on every read and is never cached. A binding that rereads it after
		/// the map changes gets the current entry, but nothing here tells the binding to reread.
		/// </summary>
		public VisibilityWrapper labelLinearThreshold => GetVisibility("labelLinearThreshold");

		public VisibilityWrapper labelLinearOutMin => GetVisibility("labelLinearOutMin");

		public VisibilityWrapper labelInitialAmplitude => GetVisibility("labelInitialAmplitude");

		public VisibilityWrapper labelRampAmplitude => GetVisibility("labelRampAmplitude");

		public VisibilityWrapper labelStaticAmplitude => GetVisibility("labelStaticAmplitude");

		public VisibilityWrapper labelDampAmplitude => GetVisibility("labelDampAmplitude");

		public VisibilityWrapper labelLinearOutMax => GetVisibility("labelLinearOutMax");

		public VisibilityWrapper labelDynamic3Threshold => GetVisibility("labelDynamic3Threshold");

		public VisibilityWrapper labelDynamic3OutMax => GetVisibility("labelDynamic3OutMax");

		/// <summary>
		/// labelNoteOff and labelNoteOn are separate keys with separate wrappers. Hiding one leaves
		/// the other, and the amplitudeNoteOff and amplitudeNoteOn entries below, untouched.
		/// </summary>
		public VisibilityWrapper labelNoteOff => GetVisibility("labelNoteOff");

		public VisibilityWrapper labelNoteOn => GetVisibility("labelNoteOn");

		/// <summary>
		/// The amplitude entries share their suffixes with the label entries above, but each has
		/// its own wrapper. Setting amplitudeLinearThreshold to Collapsed leaves
		/// labelLinearThreshold Visible unless it is changed too.
		/// </summary>
		public VisibilityWrapper amplitudeLinearThreshold => GetVisibility("amplitudeLinearThreshold");

		public VisibilityWrapper amplitudeLinearOutMin => GetVisibility("amplitudeLinearOutMin");

		public VisibilityWrapper amplitudeLinearOutMax => GetVisibility("amplitudeLinearOutMax");

		public VisibilityWrapper amplitudeInitial => GetVisibility("amplitudeInitial");

		public VisibilityWrapper amplitudeRamp => GetVisibility("amplitudeRamp");

		public VisibilityWrapper amplitudeDynamic3Threshold => GetVisibility("amplitudeDynamic3Threshold");

		public VisibilityWrapper amplitudeStatic => GetVisibility("amplitudeStatic");

		public VisibilityWrapper amplitudeDynamic3OutMax => GetVisibility("amplitudeDynamic3OutMax");

		public VisibilityWrapper amplitudeDamp => GetVisibility("amplitudeDamp");

		public VisibilityWrapper amplitudeNoteOn => GetVisibility("amplitudeNoteOn");

		public VisibilityWrapper amplitudeNoteOff => GetVisibility("amplitudeNoteOff");

		/// <summary>
		/// linearKnee and the three parameter entries below have no matching label key. They are
		/// toggled on their own.
		/// </summary>
		public VisibilityWrapper linearKnee => GetVisibility("linearKnee");

		public VisibilityWrapper parameterDynamicRamp => GetVisibility("parameterDynamicRamp");

		public VisibilityWrapper parameterDynamicDamp => GetVisibility("parameterDynamicDamp");

		public VisibilityWrapper parameterTiming => GetVisibility("parameterTiming");

		public VisibilityWrapper toneHoleCompensation => GetVisibility("toneHoleCompensation");

		/// <summary>
		/// The four time entries are independent wrappers as well. Nothing in this class links
		/// their state to the amplitude entries with the same stage names.
		/// </summary>
		public VisibilityWrapper timeInitial => GetVisibility("timeInitial");

		public VisibilityWrapper timeRamp => GetVisibility("timeRamp");

		public VisibilityWrapper timeStatic => GetVisibility("timeStatic");

		public VisibilityWrapper timeDamp => GetVisibility("timeDamp");

		// Images

		public VisibilityWrapper imageNoDynamic => GetVisibility("imageNoDynamic");

		/// <summary>
		/// Image entries are looked up the same way as the labels. Nothing here makes them
		/// exclusive, so several image wrappers can be Visible at once, as all eighteen are after
		/// construction. Any rule that only one variant shows must be applied by the code that
		/// changes them.
		/// </summary>
		public VisibilityWrapper imageInitialDynamic => GetVisibility("imageInitialDynamic");

		public VisibilityWrapper imageInitialPerk => GetVisibility("imageInitialPerk");

		public VisibilityWrapper imageRampLinear => GetVisibility("imageRampLinear");

		public VisibilityWrapper imageRampQuadratic => GetVisibility("imageRampQuadratic");

		public VisibilityWrapper imageRampDelay => GetVisibility("imageRampDelay");

		/// <summary>
		/// The VelocityDepending variants are separate keys from their plain counterparts. Showing
		/// imageRampLinearVelocityDepending does not hide imageRampLinear.
		/// </summary>
		public VisibilityWrapper imageRampLinearVelocityDepending => GetVisibility("imageRampLinearVelocityDepending");

		public VisibilityWrapper imageRampQuadraticVelocityDepending => GetVisibility("imageRampQuadraticVelocityDepending");

		public VisibilityWrapper imageRampDelayVelocityDepending => GetVisibility("imageRampDelayVelocityDepending");

		public VisibilityWrapper imageStaticLevel => GetVisibility("imageStaticLevel");

		public VisibilityWrapper imageStaticPerk => GetVisibility("imageStaticPerk");

		public VisibilityWrapper imageStaticVelocityDepending => GetVisibility("imageStaticVelocityDepending");

		/// <summary>
		/// The damp image keys mirror the ramp image keys one for one, in the same order. Ids 44 to
		/// 49 line up with ramp Ids 35 to 40.
		/// </summary>
		public VisibilityWrapper imageDampLinear => GetVisibility("imageDampLinear");

		public VisibilityWrapper imageDampQuadratic => GetVisibility("imageDampQuadratic");

		public VisibilityWrapper imageDampDelay => GetVisibility("imageDampDelay");

		public VisibilityWrapper imageDampLinearVelocityDepending => GetVisibility("imageDampLinearVelocityDepending");

		public VisibilityWrapper imageDampQuadraticVelocityDepending => GetVisibility("imageDampQuadraticVelocityDepending");

		public VisibilityWrapper imageDampDelayVelocityDepending => GetVisibility("imageDampDelayVelocityDepending");

		/// <summary>
		/// modeLinear is the last key inserted and gets Id 50. It is looked up like any other
		/// entry, so its state is not tied to any of the images or labels.
		/// </summary>
		public VisibilityWrapper modeLinear => GetVisibility("modeLinear");

		/// <summary>
		/// The map is built only here. This class has no reset method, so creating a new instance
		/// is the only way back to the all-Visible starting state.
		/// </summary>
		public VisibilityListViewModel()
		{
			// The index initializers call the dictionary's setter, not Add. A repeated key would
			// therefore silently replace the earlier wrapper instead of throwing, and the map
			// would end up with fewer than fifty entries. Ids run from 1 to 50 in insertion order:
			// labels 1 to 11, amplitudes 12 to 22, linearKnee 23, parameters and
			// toneHoleCompensation 24 to 27, times 28 to 31, images 32 to 49 and modeLinear 50.
			// This class never reads Id or Label itself. Keep Ids unique and contiguous when
			// adding an entry, and add a property whose string matches the new key exactly.
			VisibilityMap = new Dictionary<string, VisibilityWrapper>
			{
				// Labels
				["labelLinearThreshold"] = new VisibilityWrapper
				{
					Id = 1,
					Label = "labelLinearThreshold",
					Value = Visibility.Visible
				},

				["labelLinearOutMin"] = new VisibilityWrapper
				{
					Id = 2,
					Label = "labelLinearOutMin",
					Value = Visibility.Visible
				},

				["labelInitialAmplitude"] = new VisibilityWrapper
				{
					Id = 3,
					Label = "labelInitialAmplitude",
					Value = Visibility.Visible
				},

				["labelRampAmplitude"] = new VisibilityWrapper
				{
					Id = 4,
					Label = "labelRampAmplitude",
					Value = Visibility.Visible
				},

				["labelStaticAmplitude"] = new VisibilityWrapper
				{
					Id = 5,
					Label = "labelStaticAmplitude",
					Value = Visibility.Visible
				},

				["labelDampAmplitude"] = new VisibilityWrapper
				{
					Id = 6,
					Label = "labelDampAmplitude",
					Value = Visibility.Visible
				},

				["labelLinearOutMax"] = new VisibilityWrapper
				{
					Id = 7,
					Label = "labelLinearOutMax",
					Value = Visibility.Visible
				},

				["labelDynamic3Threshold"] = new VisibilityWrapper
				{
					Id = 8,
					Label = "labelDynamic3Threshold",
					Value = Visibility.Visible
				},

				["labelDynamic3OutMax"] = new VisibilityWrapper
				{
					Id = 9,
					Label = "labelDynamic3OutMax",
					Value = Visibility.Visible
				},

				["labelNoteOff"] = new VisibilityWrapper
				{
					Id = 10,
					Label = "labelNoteOff",
					Value = Visibility.Visible
				},

				["labelNoteOn"] = new VisibilityWrapper
				{
					Id = 11,
					Label = "labelNoteOn",
					Value = Visibility.Visible
				},

				["amplitudeLinearThreshold"] = new VisibilityWrapper
				{
					Id = 12,
					Label = "amplitudeLinearThreshold",
					Value = Visibility.Visible
				},

				["amplitudeLinearOutMin"] = new VisibilityWrapper
				{
					Id = 13,
					Label = "amplitudeLinearOutMin",
					Value = Visibility.Visible
				},

				["amplitudeLinearOutMax"] = new VisibilityWrapper
				{
					Id = 14,
					Label = "amplitudeLinearOutMax",
					Value = Visibility.Visible
				},

				["amplitudeInitial"] = new VisibilityWrapper
				{
					Id = 15,
					Label = "amplitudeInitial",
					Value = Visibility.Visible
				},

				["amplitudeRamp"] = new VisibilityWrapper
				{
					Id = 16,
					Label = "amplitudeRamp",
					Value = Visibility.Visible
				},

				["amplitudeDynamic3Threshold"] = new VisibilityWrapper
				{
					Id = 17,
					Label = "amplitudeDynamic3Threshold",
					Value = Visibility.Visible
				},

				["amplitudeStatic"] = new VisibilityWrapper
				{
					Id = 18,
					Label = "amplitudeStatic",
					Value = Visibility.Visible
				},

				["amplitudeDynamic3OutMax"] = new VisibilityWrapper
				{
					Id = 19,
					Label = "amplitudeDynamic3OutMax",
					Value = Visibility.Visible
				},

				["amplitudeDamp"] = new VisibilityWrapper
				{
					Id = 20,
					Label = "amplitudeDamp",
					Value = Visibility.Visible
				},

				["amplitudeNoteOn"] = new VisibilityWrapper
				{
					Id = 21,
					Label = "amplitudeNoteOn",
					Value = Visibility.Visible
				},

				["amplitudeNoteOff"] = new VisibilityWrapper
				{
					Id = 22,
					Label = "amplitudeNoteOff",
					Value = Visibility.Visible
				},

				["linearKnee"] = new VisibilityWrapper
				{
					Id = 23,
					Label = "linearKnee",
					Value = Visibility.Visible
				},

				["parameterDynamicRamp"] = new VisibilityWrapper
				{
					Id = 24,
					Label = "parameterDynamicRamp",
					Value = Visibility.Visible
				},

				["parameterDynamicDamp"] = new VisibilityWrapper
				{
					Id = 25,
					Label = "parameterDynamicDamp",
					Value = Visibility.Visible
				},

				["parameterTiming"] = new VisibilityWrapper
				{
					Id = 26,
					Label = "parameterTiming",
					Value = Visibility.Visible
				},

				["toneHoleCompensation"] = new VisibilityWrapper
				{
					Id = 27,
					Label = "toneHoleCompensation",
					Value = Visibility.Visible
				},

				["timeInitial"] = new VisibilityWrapper
				{
					Id = 28,
					Label = "timeInitial",
					Value = Visibility.Visible
				},

				["timeRamp"] = new VisibilityWrapper
				{
					Id = 29,
					Label = "timeRamp",
					Value = Visibility.Visible
				},

				["timeStatic"] = new VisibilityWrapper
				{
					Id = 30,
					Label = "timeStatic",
					Value = Visibility.Visible
				},

				["timeDamp"] = new VisibilityWrapper
				{
					Id = 31,
					Label = "timeDamp",
					Value = Visibility.Visible
				},

				// Images

				["imageNoDynamic"] = new VisibilityWrapper
				{
					Id = 32,
					Label = "imageNoDynamic",
					Value = Visibility.Visible
				},

				["imageInitialDynamic"] = new VisibilityWrapper
				{
					Id = 33,
					Label = "imageInitialDynamic",
					Value = Visibility.Visible
				},

				["imageInitialPerk"] = new VisibilityWrapper
				{
					Id = 34,
					Label = "imageInitialPerk",
					Value = Visibility.Visible
				},

				["imageRampLinear"] = new VisibilityWrapper
				{
					Id = 35,
					Label = "imageRampLinear",
					Value = Visibility.Visible
				},

				["imageRampQuadratic"] = new VisibilityWrapper
				{
					Id = 36,
					Label = "imageRampQuadratic",
					Value = Visibility.Visible
				},

				["imageRampDelay"] = new VisibilityWrapper
				{
					Id = 37,
					Label = "imageRampDelay",
					Value = Visibility.Visible
				},

				["imageRampLinearVelocityDepending"] = new VisibilityWrapper
				{
					Id = 38,
					Label = "imageRampLinearVelocityDepending",
					Value = Visibility.Visible
				},

				["imageRampQuadraticVelocityDepending"] = new VisibilityWrapper
				{
					Id = 39,
					Label = "imageRampQuadraticVelocityDepending",
					Value = Visibility.Visible
				},

				["imageRampDelayVelocityDepending"] = new VisibilityWrapper
				{
					Id = 40,
					Label = "imageRampDelayVelocityDepending",
					Value = Visibility.Visible
				},

				["imageStaticLevel"] = new VisibilityWrapper
				{
					Id = 41,
					Label = "imageStaticLevel",
					Value = Visibility.Visible
				},

				["imageStaticPerk"] = new VisibilityWrapper
				{
					Id = 42,
					Label = "imageStaticPerk",
					Value = Visibility.Visible
				},

				["imageStaticVelocityDepending"] = new VisibilityWrapper
				{
					Id = 43,
					Label = "imageStaticVelocityDepending",
					Value = Visibility.Visible
				},

				["imageDampLinear"] = new VisibilityWrapper
				{
					Id = 44,
					Label = "imageDampLinear",
					Value = Visibility.Visible
				},

				["imageDampQuadratic"] = new VisibilityWrapper
				{
					Id = 45,
					Label = "imageDampQuadratic",
					Value = Visibility.Visible
				},

				["imageDampDelay"] = new VisibilityWrapper
				{
					Id = 46,
					Label = "imageDampDelay",
					Value = Visibility.Visible
				},

				["imageDampLinearVelocityDepending"] = new VisibilityWrapper
				{
					Id = 47,
					Label = "imageDampLinearVelocityDepending",
					Value = Visibility.Visible
				},

				["imageDampQuadraticVelocityDepending"] = new VisibilityWrapper
				{
					Id = 48,
					Label = "imageDampQuadraticVelocityDepending",
					Value = Visibility.Visible
				},

				["imageDampDelayVelocityDepending"] = new VisibilityWrapper
				{
					Id = 49,
					Label = "imageDampDelayVelocityDepending",
					Value = Visibility.Visible
				},

				["modeLinear"] = new VisibilityWrapper
				{
					Id = 50,
					Label = "modeLinear",
					Value = Visibility.Visible
				}
			};
		}
	}
}
