// Stand-in for DevExpress' EditorButton (added for 007's print screen designer): the constructor that also names where
// the button's tooltip is anchored, and that anchor's values.
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default, Object, Cursor }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions? imageOptions, KeyShortcut? shortcut, SerializableAppearanceObject? a1, SerializableAppearanceObject? a2, SerializableAppearanceObject? a3, SerializableAppearanceObject? a4, string toolTip, object? tag, ToolTipController? tt, ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, a1, a2, a3, a4, toolTip, tag, tt)
        {
            ToolTipAnchor = toolTipAnchor;
        }

        public ToolTipAnchor ToolTipAnchor { get; set; }
    }
}
