// Stand-in for DevExpress: chart diagrams and axes, legend, border and palettes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DevExpress.XtraCharts
{
    public abstract class Diagram : ChartElement
    {
        internal abstract Diagram Copy();
    }

    /// <summary>The diagram of pies. The rotation is kept; pies are drawn flat.</summary>
    public class SimpleDiagram3D : Diagram
    {
        public string RotationMatrixSerializable { get; set; }

        internal override Diagram Copy() { return (Diagram)MemberwiseClone(); }
    }

    /// <summary>The diagram of bars: arguments along AxisX, values up AxisY.</summary>
    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; private set; } = new AxisX();
        public AxisY AxisY { get; private set; } = new AxisY();
        public bool EnableScrolling { get; set; }
        public bool EnableZooming { get; set; }

        internal override Diagram Copy()
        {
            var copy = (XYDiagram)MemberwiseClone();
            copy.AxisX = (AxisX)AxisX.Copy();
            copy.AxisY = (AxisY)AxisY.Copy();
            return copy;
        }
    }

    public class AxisTitle
    {
        public string Text { get; set; } = string.Empty;
        public bool Visible { get; set; }
        public Font Font { get; set; } = new Font("Tahoma", 10f);
    }

    public class AxisLabel
    {
        public int Angle { get; set; }
        public Font Font { get; set; } = new Font("Tahoma", 8f);
    }

    /// <summary>The shown part of an axis: all of it while Auto, else MinValue to MaxValue (numbers on the
    /// value axis, arguments on the argument axis).</summary>
    public class AxisRange
    {
        public bool Auto { get; set; } = true;
        public object MinValue { get; set; }
        public object MaxValue { get; set; }

        public string MinValueSerializable
        {
            get { return Convert.ToString(MinValue, CultureInfo.InvariantCulture); }
            set { MinValue = value; }
        }

        public string MaxValueSerializable
        {
            get { return Convert.ToString(MaxValue, CultureInfo.InvariantCulture); }
            set { MaxValue = value; }
        }

        public void SetMinMaxValues(object min, object max)
        {
            MinValue = min;
            MaxValue = max;
            Auto = false;
        }

        internal static double ToNumber(object value)
        {
            double d;
            if (value is string s) return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            return value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public abstract class Axis
    {
        public AxisTitle Title { get; private set; } = new AxisTitle();
        public AxisLabel Label { get; private set; } = new AxisLabel();
        public AxisRange Range { get; private set; } = new AxisRange();
        private double _gridSpacing = 1;

        /// <summary>The step between value grid lines; setting it turns the automatic step off.</summary>
        public double GridSpacing
        {
            get { return _gridSpacing; }
            set { _gridSpacing = value; GridSpacingAuto = false; }
        }

        public bool GridSpacingAuto { get; set; } = true;

        internal Axis Copy()
        {
            var copy = (Axis)MemberwiseClone();
            copy.Title = new AxisTitle { Text = Title.Text, Visible = Title.Visible, Font = Title.Font };
            copy.Range = new AxisRange { Auto = Range.Auto, MinValue = Range.MinValue, MaxValue = Range.MaxValue };
            copy.Label = new AxisLabel { Angle = Label.Angle, Font = Label.Font };
            return copy;
        }
    }

    public class AxisX : Axis { }

    public class AxisY : Axis
    {
        public AxisY()
        {
            Range.MinValue = 0;
            Range.MaxValue = 0;
        }
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
        public Font Font { get; set; } = new Font("Tahoma", 8f);
    }

    public class RectangularBorder
    {
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Gray;
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color, Color color2)
        {
            Color = color;
            Color2 = color2;
        }

        public Color Color { get; }
        public Color Color2 { get; }
    }

    public class Palette : List<PaletteEntry>
    {
        public Palette(PaletteEntry[] entries) : base(entries) { }
    }

    public class PaletteRepository : Dictionary<string, Palette>
    {
        public new void Add(string name, Palette palette)
        {
            this[name] = palette;
        }
    }
}

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }

    public class ChartOptionsPrint
    {
        public PrintSizeMode SizeMode { get; set; } = PrintSizeMode.None;
    }
}
