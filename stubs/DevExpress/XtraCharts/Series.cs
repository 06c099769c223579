// Stand-in for DevExpress: chart series, their points, views, labels and point options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime }
    public enum NumericFormat { General, Number, Percent, Currency, Scientific, FixedPoint }
    public enum PointView { Argument, Values, ArgumentAndValues, SeriesName }

    /// <summary>Base of the ISupportInitialize parts of a chart; initialisation needs no work here.</summary>
    public abstract class ChartElement : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>How a series is drawn; a series with no view is drawn as bars side by side.</summary>
    public abstract class SeriesViewBase : ChartElement { }

    /// <summary>Bars of all series stacked at each argument.</summary>
    public class StackedBarSeriesView : SeriesViewBase { }

    /// <summary>Stacked bars scaled so that each stack makes 100%.</summary>
    public class FullStackedBarSeriesView : StackedBarSeriesView { }

    /// <summary>A pie per series (drawn flat), one slice per point.</summary>
    public class Pie3DSeriesView : SeriesViewBase { }

    public abstract class SeriesLabelBase : ChartElement
    {
        public bool Visible { get; set; } = true;
        public Font Font { get; set; } = new Font("Tahoma", 8f);
        public int LineLength { get; set; } = 10;
        public string HiddenSerializableString { get; set; }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class StackedBarSeriesLabel : SeriesLabelBase { }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; } = NumericFormat.General;
        public int Precision { get; set; } = 2;

        internal string ToText(double value)
        {
            switch (Format)
            {
                case NumericFormat.Number: return value.ToString("N" + Precision);
                case NumericFormat.Percent: return (value * 100).ToString("F" + Precision) + "%";
                case NumericFormat.FixedPoint: return value.ToString("F" + Precision);
                case NumericFormat.Currency: return value.ToString("C" + Precision);
                case NumericFormat.Scientific: return value.ToString("E" + Precision);
                default: return value.ToString();
            }
        }
    }

    public class PercentOptions
    {
        public bool ValueAsPercent { get; set; } = true;
        public int ValuePercentPrecision { get; set; } = 2;
    }

    public class PointOptions
    {
        public PointView PointView { get; set; } = PointView.Values;
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
        public string HiddenSerializableString { get; set; }

        /// <summary>The label text of a point; share is its part of the series total (for pies).</summary>
        internal virtual string ToText(SeriesPoint point, double share)
        {
            string value = ValueNumericOptions.ToText(point.Value);
            switch (PointView)
            {
                case PointView.Argument: return point.Argument;
                case PointView.ArgumentAndValues: return point.Argument + ": " + value;
                default: return value;
            }
        }
    }

    public class PiePointOptions : PointOptions
    {
        public PiePointOptions()
        {
            PointView = PointView.ArgumentAndValues;
        }

        public PercentOptions PercentOptions { get; } = new PercentOptions();

        internal override string ToText(SeriesPoint point, double share)
        {
            if (!PercentOptions.ValueAsPercent) return base.ToText(point, share);
            string value = (share * 100).ToString("F" + PercentOptions.ValuePercentPrecision) + "%";
            return PointView == PointView.Argument ? point.Argument
                : PointView == PointView.ArgumentAndValues ? point.Argument + ": " + value : value;
        }
    }

    public class SeriesPoint
    {
        public SeriesPoint(string argument, params object[] values)
        {
            Argument = argument;
            Values = values ?? new object[0];
        }

        public string Argument { get; }
        public object[] Values { get; }

        internal double Value
        {
            get { return Values.Length == 0 || Values[0] == null ? 0 : Convert.ToDouble(Values[0]); }
        }
    }

    public class SeriesPointCollection : IEnumerable<SeriesPoint>
    {
        private readonly List<SeriesPoint> _points = new List<SeriesPoint>();
        internal event EventHandler Changed;

        public int Count { get { return _points.Count; } }
        public SeriesPoint this[int index] { get { return _points[index]; } }

        /// <summary>Adds the points; empty places in the array are skipped.</summary>
        public void AddRange(SeriesPoint[] points)
        {
            foreach (SeriesPoint p in points) if (p != null) _points.Add(p);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<SeriesPoint> GetEnumerator() { return _points.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The settings shared by a series and a chart's series template.</summary>
    public class SeriesBase : ChartElement
    {
        private string _pointOptionsTypeName = "PointOptions";

        public SeriesViewBase View { get; set; }
        public SeriesLabelBase Label { get; set; }
        public PointOptions PointOptions { get; set; } = new PointOptions();
        public ScaleType ArgumentScaleType { get; set; }

        /// <summary>Names the kind of PointOptions; naming the pie kind gives the series pie options.</summary>
        public string PointOptionsTypeName
        {
            get { return _pointOptionsTypeName; }
            set
            {
                _pointOptionsTypeName = value;
                if (value == "PiePointOptions" && !(PointOptions is PiePointOptions)) PointOptions = new PiePointOptions();
            }
        }
    }

    public class Series : SeriesBase
    {
        public Series()
        {
            Points.Changed += (s, e) => Owner?.Invalidate();
        }

        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        internal ChartControl Owner { get; set; }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> _list = new List<Series>();
        private readonly ChartControl _owner;
        private int _updates;

        internal SeriesCollection(ChartControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }
        public Series this[int index] { get { return _list[index]; } }

        /// <summary>Adds the series; empty places in the array are skipped.</summary>
        public void AddRange(Series[] series)
        {
            foreach (Series s in series)
            {
                if (s == null) continue;
                s.Owner = _owner;
                _list.Add(s);
            }
            Changed();
        }

        public void Clear()
        {
            foreach (Series s in _list) s.Owner = null;
            _list.Clear();
            Changed();
        }

        public void BeginUpdate() { _updates++; }

        public void EndUpdate()
        {
            if (_updates > 0) _updates--;
            Changed();
        }

        private void Changed()
        {
            if (_updates == 0) _owner.Invalidate();
        }

        public IEnumerator<Series> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
