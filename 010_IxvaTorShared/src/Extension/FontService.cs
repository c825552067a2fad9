using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Message;

namespace IxvaTor.Shared.Extension
{
    public static class FontService
    {
        private const string mDefaultFontName = "Segoe UI";
        private static Dictionary<int, int> fontSizes = new Dictionary<int, int>()
        {
            {50,6},
            {75,7},
            {100,8},
            {125,9},
            {150,10},
            {175,11},
            {200,12}
        };

        // The size the layout was authored against (100% zoom). Everything is
        // scaled relative to this point.
        public static int DefaultFontSize => FontSizes[100];

        public static IReadOnlyDictionary<int, int> FontSizes => fontSizes;

        public static int GetFontSize(int percents)
        {
            // A percentage that is not a listed level falls back to DefaultFontSize. For example,
            // 110 gives 8.
            return FontSizes.GetValue(percents, DefaultFontSize);
        }

        public static void SetFontSize(int percents)
        {
            FontSizePt = GetFontSize(percents);
        }

        // Notifies subscribers of the font size currently in the config,
        // without writing it back.
        public static void UpdateFontSize()
        {
            FontSizeChanged?.Invoke(null, AppConfig.Main.Common.FontSize);
        }

        public static bool IsDefaultFontSize => FontSizePt == DefaultFontSize;

        // Floor and ceiling (in multiples of DefaultFontSize) for the total
        // zoom factor applyUiScale can apply.
        private const float mMinScaleFactor = 0.5f;
        private const float mMaxScaleFactor = 3f;

        // Scale factors closer than this are treated as equal.
        private const float mScaleEpsilon = 0.001f;

        // Total zoom factor - user font size relative to the authored size,
        // clamped to the floor and ceiling above.
        public static float LayoutScaleFactor
        {
            get
            {
                // FontSizePt is a float, so this is float division. For example, 10 / 8 gives
                // 1.25.
                float lFactor = FontSizePt / DefaultFontSize;
                if (lFactor < mMinScaleFactor)
                {
                    return mMinScaleFactor;
                }
                return Math.Min(lFactor, mMaxScaleFactor);
            }
        }

        // Total zoom factor in percent; 0 when the font size matches none of
        // the levels.
        public static int FontSizePercents
        {
            get
            {
                float lFontSize = FontSizePt;
                // This is a linear search by value. A size of 10 gives 150, and 13 matches no
                // level.
                foreach (var lLevel in FontSizes)
                {
                    if (lLevel.Value == lFontSize)
                    {
                        return lLevel.Key;
                    }
                }

                return 0;
            }
        }

        // Zoom setting in points, stored in the config as whole points.
        public static float FontSizePt
        {
            get
            {
                return AppConfig.Main.Common.FontSize;
            }
            set
            {
                // The cast truncates toward zero, so 9.7 is stored as 9. Listeners receive the
                // stored whole number.
                AppConfig.Main.Common.FontSize = (int) value;
                FontSizeChanged?.Invoke(null, AppConfig.Main.Common.FontSize);
            }
        }

        public static event EventHandler<int> FontSizeChanged;

        public static Font RegularFont
        {
            get
            {
                // The cached font is rebuilt whenever the configured size no longer matches.
                // Callers can therefore hold on to an older instance with a stale size.
                if (mRegularFont == null || mRegularFont.Size != FontSizePt)
                {
                    mRegularFont = new Font(mDefaultFontName, FontSizePt);
                }
                return mRegularFont;
            }
        }

        public static Font BoldFont 
        {
            get
            {
                if (mBoldFont == null || mBoldFont.Size != FontSizePt)
                {
                    mBoldFont = new Font(mDefaultFontName, FontSizePt, FontStyle.Bold);
                }
                return mBoldFont;
            }
        }

        private static Font mRegularFont;
        private static Font mBoldFont;

        /// <summary>
        /// Entries are weakly keyed, so disposed controls do not stay alive because of this table.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, ScaleState> mScaleStates =
            new ConditionalWeakTable<Control, ScaleState>();

        public static Font DefaultRegularFont { get; } = new Font("Segoe UI", DefaultFontSize);

        // Scales a baseline (96 DPI, 100% zoom) pixel value for the given
        // device DPI and the total zoom factor. Use it for coordinates -
        // tooltip offsets, popup positions - that are not Control.Location
        // and so cannot ride along with Control.Scale.
        public static int ScalePixels(int basePixels, float deviceDpi)
        {
            // For example, 16 px at 144 DPI with a zoom of 1.25 gives 16 * 1.5 * 1.25 = 30.
            return (int) Math.Round(basePixels * (deviceDpi / 96f) * LayoutScaleFactor);
        }

        public static void applyUiScale(this Control root)
        {
            applyUiScale(root, UiFontMode.Shared);
        }

        // Applies the current zoom to the whole form.
        //
        //  - UiFontMode.Shared: every untagged control gets the shared
        //    Bold/Regular font before the layout is scaled. Default.
        //  - UiFontMode.Proportional: every font in the tree is scaled
        //    along with the layout.
        //
        // Safe to call repeatedly - controls whose factor drifted from the
        // root's are rewound first, then the difference to the target factor
        // is applied once.
        public static void applyUiScale(this Control root, UiFontMode fontMode)
        {
            if (root == null)
            {
                return;
            }

            if (fontMode == UiFontMode.Shared)
            {
                applyFontToAllControls(root);
            }

            float lTarget = LayoutScaleFactor;
            float lBaseline = scaleFactorOf(root);

            // Rewind any control whose per-instance factor has drifted from
            // the form's - a pane docked after startup, for instance.
            rewindToBaseline(root, lBaseline, fontMode);

            // Compare factors, not a flag: a control built between two
            // applyUiScale calls is unscaled forever otherwise.
            if (Math.Abs(lTarget - lBaseline) > mScaleEpsilon)
            {
                // This is the step from the current factor, not from 1. For example, going from
                // 1.25 to 1.5 scales by 1.2, which gives the same result as a single scale of 1.5
                // from the authored layout.
                float lFactor = lTarget / lBaseline;
                if (fontMode == UiFontMode.Proportional)
                {
                    // Only Proportional mode scales fonts. The root's parent font is passed so
                    // that a root font inherited from the parent is left alone. Shared mode has
                    // already set fixed point sizes.
                    scaleFonts(root, lFactor, root.Parent?.Font);
                }
                scaleLayout(root, lFactor);
            }

            // Stamp after scaling so that the next call reads the target as its baseline. This
            // also covers controls that had no entry yet.
            stampSubtree(root, lTarget);
        }

        // Scales a control's font plus the font of every descendant whose
        // font is not the exact same instance as its parent's. Fonts
        // inherited from the parent follow it and must not be scaled twice.
        private static void scaleFonts(Control control, float factor, Font inherited)
        {
            Font lFont = control.Font;
            if (lFont != null && !ReferenceEquals(lFont, inherited))
            {
                lFont = new Font(lFont.FontFamily, lFont.Size * factor, lFont.Style);
                control.Font = lFont;
            }

            foreach (Control lChild in control.Controls)
            {
                scaleFonts(lChild, factor, lFont);
            }
        }

        // A form that is not in the Normal state is not resized itself;
        // only its children are scaled.
        private static void scaleLayout(Control root, float factor)
        {
            SizeF lFactor = new SizeF(factor, factor);
            // A maximized or minimized form keeps its current bounds. Scaling it would change the
            // size the window manager has set.
            if (root is Form lForm && lForm.WindowState != FormWindowState.Normal)
            {
                foreach (Control lChild in lForm.Controls)
                {
                    lChild.Scale(lFactor);
                }
            }
            else
            {
                root.Scale(lFactor);
            }
        }

        // Back to the baseline, un-scaling only what actually drifted. In Proportional mode a
        // drifted control's own fonts follow its layout.
        private static void rewindToBaseline(Control parent, float baseline, UiFontMode fontMode)
        {
            foreach (Control lChild in parent.Controls)
            {
                float lFactor = scaleFactorOf(lChild);
                if (Math.Abs(lFactor - baseline) > mScaleEpsilon)
                {
                    // This multiplies by the inverse ratio. A child at 1.5 under a baseline of
                    // 1.25 is scaled by about 0.833 and is then stamped with 1.25, so its subtree
                    // is not descended into again.
                    lChild.Scale(new SizeF(baseline / lFactor, baseline / lFactor));
                    if (fontMode == UiFontMode.Proportional)
                    {
                        scaleFonts(lChild, baseline / lFactor, parent.Font);
                    }
                    stampSubtree(lChild, baseline);
                }
                else
                {
                    // Only descend into children whose own factor matches. A child that drifted is
                    // rewound as a whole, together with its subtree.
                    rewindToBaseline(lChild, baseline, fontMode);
                }
            }
        }

        private static float scaleFactorOf(Control control)
        {
            // A control that has never been stamped counts as authored size (1f).
            return mScaleStates.TryGetValue(control, out var lState) ? lState.Factor : 1f;
        }

        // Scale factor last applied to a single control.
        private sealed class ScaleState
        {
            public float Factor = 1f;
        }

        // Stamping every sub-tree lets a child that was added after the last
        // applyUiScale be rewound by factor later. scaleFactorOf's fallback
        // of 1f is then a default for controls this service never touched.
        private static void stampSubtree(Control control, float factor)
        {
            mScaleStates.GetValue(control, _ => new ScaleState()).Factor = factor;

            foreach (Control lChild in control.Controls)
            {
                stampSubtree(lChild, factor);
            }
        }

        public static void applyFontToAllControls(this Control parent)
        {
            // A control with any Tag keeps its own font. Bold or regular is decided from the
            // control's current font.
            if (parent.Tag == null)
            {
                if (parent.Font.Bold)
                {
                    parent.Font = BoldFont;
                }
                else
                {
                    parent.Font = RegularFont;
                }
            }

            foreach (Control lControl in parent.Controls)
            {
                if (lControl.Tag == null)
                {
                    if (lControl.Font.Bold)
                    {
                        lControl.Font = BoldFont;
                    }
                    else
                    {
                        lControl.Font = RegularFont;
                    }
                }

                if (lControl.HasChildren)
                {
                    applyFontToAllControls(lControl);
                }
            }
        }
    }
}
