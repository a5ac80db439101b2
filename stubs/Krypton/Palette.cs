// Stands in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit): the enums and the palette
// objects that hold the colours, fonts, images and alignments the callers set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum InheritBool { Inherit, True, False }
    public enum PaletteRelativeAlign { Near, Center, Far }
    public enum PaletteImageStyle { Stretch, Tile, TileFlipXY, CenterMiddle }
    public enum PaletteColorStyle { Solid, Sigma, Rounding4, Rounding5, RoundedTopLeftWhite, GlassNormalStump, GlassPressedStump, GlassNormalSimple, Switch25 }
    public enum PaletteBackStyle { GridBackgroundList, GridBackgroundSheet, ControlClient, ControlAlternate, ControlRibbonAppMenu, ButtonStandalone }
    public enum PaletteMode { Office2007Silver, Office2010Blue }
    public enum LabelStyle { NormalControl, NormalPanel, ToolTip }
    public enum KryptonLinkBehavior { HoverUnderline }
    public enum VisualOrientation { Top }
    public enum DataGridViewStyle { Sheet }
    public enum GridStyle { Sheet }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, TopBottom = 3, Left = 4, Right = 8, All = 15 }

    public abstract class Storage
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal readonly Action Changed;

        internal Storage(Action changed)
        {
            Changed = changed;
        }

        internal bool TryGet(string name, out object value)
        {
            return values.TryGetValue(name, out value) && !(value is InheritBool b && b == InheritBool.Inherit);
        }

        protected T Get<T>([CallerMemberName] string name = null)
        {
            return values.TryGetValue(name, out object value) ? (T)value : default(T);
        }

        protected void Set(object value, [CallerMemberName] string name = null)
        {
            values[name] = value;
            Changed?.Invoke();
        }

        internal static T Pick<T>(T fallback, string name, params Storage[] chain)
        {
            foreach (Storage s in chain)
            {
                if (s != null && s.TryGet(name, out object value))
                {
                    return (T)value;
                }
            }
            return fallback;
        }
    }

    public class PaletteBack : Storage
    {
        public PaletteBack(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
        public PaletteColorStyle ColorStyle { get => Get<PaletteColorStyle>(); set => Set(value); }
        public InheritBool Draw { get => Get<InheritBool>(); set => Set(value); }
        public Image Image { get => Get<Image>(); set => Set(value); }
        public PaletteImageStyle ImageStyle { get => Get<PaletteImageStyle>(); set => Set(value); }
    }

    public class PaletteBorder : Storage
    {
        public PaletteBorder(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
        public InheritBool Draw { get => Get<InheritBool>(); set => Set(value); }
        public PaletteDrawBorders DrawBorders { get => Get<PaletteDrawBorders>(); set => Set(value); }
        public int Rounding { get => Get<int>(); set => Set(value); }
        public int Width { get => Get<int>(); set => Set(value); }
    }

    public class PaletteBorderEdge : Storage
    {
        public PaletteBorderEdge(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
    }

    public class PaletteBorderEdgeRedirect : PaletteBorderEdge
    {
        public PaletteBorderEdgeRedirect(Action changed) : base(changed) { }
    }

    public class PaletteContentText : Storage
    {
        public PaletteContentText(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
        public Font Font { get => Get<Font>(); set => Set(value); }
        public InheritBool MultiLine { get => Get<InheritBool>(); set => Set(value); }
        public PaletteRelativeAlign TextH { get => Get<PaletteRelativeAlign>(); set => Set(value); }
        public PaletteRelativeAlign TextV { get => Get<PaletteRelativeAlign>(); set => Set(value); }
    }

    public class PaletteContentImage : Storage
    {
        public PaletteContentImage(Action changed) : base(changed) { }
        public PaletteRelativeAlign ImageH { get => Get<PaletteRelativeAlign>(); set => Set(value); }
        public PaletteRelativeAlign ImageV { get => Get<PaletteRelativeAlign>(); set => Set(value); }
    }

    public class PaletteContent : Storage
    {
        public PaletteContent(Action changed) : base(changed)
        {
            Image = new PaletteContentImage(changed);
            ShortText = new PaletteContentText(changed);
            LongText = new PaletteContentText(changed);
        }

        public InheritBool DrawFocus { get => Get<InheritBool>(); set => Set(value); }
        public Padding Padding { get => Get<Padding>(); set => Set(value); }
        public PaletteContentImage Image { get; }
        public PaletteContentText ShortText { get; }
        public PaletteContentText LongText { get; }
    }

    public class PaletteTriple
    {
        public PaletteTriple(Action changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteContent Content { get; }
    }

    public class PaletteTripleRedirect : PaletteTriple
    {
        public PaletteTripleRedirect(Action changed) : base(changed) { }
    }

    public class PaletteDoubleRedirect
    {
        public PaletteDoubleRedirect(Action changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
    }

    public class PaletteFormRedirect : PaletteDoubleRedirect
    {
        public PaletteFormRedirect(Action changed) : base(changed) { }
    }

    public class PaletteInputControlBackStates : Storage
    {
        public PaletteInputControlBackStates(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
    }

    public class PaletteInputControlContentStates : Storage
    {
        public PaletteInputControlContentStates(Action changed) : base(changed) { }

        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Font Font { get => Get<Font>(); set => Set(value); }
        public Padding Padding { get => Get<Padding>(); set => Set(value); }
    }

    public class PaletteInputControlTripleStates
    {
        public PaletteInputControlTripleStates(Action changed)
        {
            Back = new PaletteInputControlBackStates(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteInputControlContentStates(changed);
        }

        public PaletteInputControlBackStates Back { get; }
        public PaletteBorder Border { get; }
        public PaletteInputControlContentStates Content { get; }
    }

    public class PaletteInputControlTripleRedirect : PaletteInputControlTripleStates
    {
        public PaletteInputControlTripleRedirect(Action changed) : base(changed) { }
    }

    public class PaletteWrapLabel : Storage
    {
        public PaletteWrapLabel(Action changed) : base(changed) { }
        public Font Font { get => Get<Font>(); set => Set(value); }
        public Color TextColor { get => Get<Color>(); set => Set(value); }
    }

    public class PaletteDataGridViewContentCommon : Storage
    {
        public PaletteDataGridViewContentCommon(Action changed) : base(changed) { }
        public Font Font { get => Get<Font>(); set => Set(value); }
        public Padding Padding { get => Get<Padding>(); set => Set(value); }
        public PaletteRelativeAlign TextH { get => Get<PaletteRelativeAlign>(); set => Set(value); }
        public PaletteRelativeAlign TextV { get => Get<PaletteRelativeAlign>(); set => Set(value); }
    }

    public class PaletteDataGridViewContentStates : PaletteDataGridViewContentCommon
    {
        public PaletteDataGridViewContentStates(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
    }

    public class PaletteDataGridViewTripleStates
    {
        public PaletteDataGridViewTripleStates(Action changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteDataGridViewContentStates(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteDataGridViewContentStates Content { get; }
    }

    public class PaletteDataGridViewTripleRedirect : PaletteDataGridViewTripleStates
    {
        public PaletteDataGridViewTripleRedirect(Action changed) : base(changed) { }
    }

    public class PaletteDataGridViewCells
    {
        public PaletteDataGridViewCells(Action changed)
        {
            DataCell = new PaletteDataGridViewTripleStates(changed);
            HeaderColumn = new PaletteDataGridViewTripleStates(changed);
            HeaderRow = new PaletteDataGridViewTripleStates(changed);
        }

        public PaletteDataGridViewTripleStates DataCell { get; }
        public PaletteDataGridViewTripleStates HeaderColumn { get; }
        public PaletteDataGridViewTripleStates HeaderRow { get; }
    }

    public class PaletteDataGridViewAll : PaletteDataGridViewCells
    {
        public PaletteDataGridViewAll(Action changed) : base(changed) { }
    }

    public class PaletteDataGridViewRedirect
    {
        public PaletteDataGridViewRedirect(Action changed)
        {
            Background = new PaletteBack(changed);
            DataCell = new PaletteDataGridViewTripleRedirect(changed);
            HeaderColumn = new PaletteDataGridViewTripleRedirect(changed);
            HeaderRow = new PaletteDataGridViewTripleRedirect(changed);
        }

        public PaletteBack Background { get; }
        public PaletteBackStyle BackStyle { get; set; }
        public PaletteDataGridViewTripleRedirect DataCell { get; }
        public PaletteDataGridViewTripleRedirect HeaderColumn { get; }
        public PaletteDataGridViewTripleRedirect HeaderRow { get; }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class LabelValues : Storage
    {
        private readonly Control owner;
        private Image shown;

        public LabelValues(Control owner, Action changed) : base(changed)
        {
            this.owner = owner;
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        public Image Image { get => Get<Image>(); set => Set(value); }
        public Color ImageTransparentColor { get => Get<Color>(); set { shown = null; Set(value); } }

        internal Image Shown()
        {
            Color key = ImageTransparentColor;
            if (Image == null || key.IsEmpty || key.A == 0)
            {
                return Image;
            }
            if (shown == null || shown.Tag != (object)Image)
            {
                Bitmap copy = new Bitmap(Image);
                copy.MakeTransparent(key);
                copy.Tag = Image;
                shown = copy;
            }
            return shown;
        }
    }

    public class CheckButtonImageStates : Storage
    {
        public CheckButtonImageStates(Action changed) : base(changed) { }
        public Image ImageTracking { get => Get<Image>(); set => Set(value); }
        public Image ImagePressed { get => Get<Image>(); set => Set(value); }
        public Image ImageCheckedNormal { get => Get<Image>(); set => Set(value); }
        public Image ImageCheckedTracking { get => Get<Image>(); set => Set(value); }
        public Image ImageCheckedPressed { get => Get<Image>(); set => Set(value); }
    }

    public class ButtonValues : Storage
    {
        private readonly Control owner;

        public ButtonValues(Control owner, Action changed) : base(changed)
        {
            this.owner = owner;
            ImageStates = new CheckButtonImageStates(changed);
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        public string ExtraText { get => Get<string>(); set => Set(value); }
        public Image Image { get => Get<Image>(); set => Set(value); }
        public CheckButtonImageStates ImageStates { get; }
    }
}
