using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Managers;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests {
  public class FormsConstructTests : Session {
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    // The non-empty "<control>.Text" entries of the class's own layout (.resx), if it has one.
    static IEnumerable<KeyValuePair<string, string>> LayoutTexts(Type type) {
      if (type.Assembly.GetManifestResourceInfo(type.FullName + ".resources") == null) yield break;
      var set = new ComponentResourceManager(type).GetResourceSet(CultureInfo.InvariantCulture, true, false);
      foreach (DictionaryEntry entry in set) {
        string key = (string)entry.Key;
        if (key.EndsWith(".Text") && entry.Value is string text && text.Length > 0)
          yield return new KeyValuePair<string, string>(key.Substring(0, key.Length - 5), text);
      }
    }

    // The designer field of that name, in the class or one it derives from.
    static Control Named(Control control, string name) {
      if (name == "$this") return control;
      for (var type = control.GetType(); type != null; type = type.BaseType) {
        var field = type.GetField(name, Members);
        if (field != null) return field.GetValue(control) as Control;
      }
      return null;
    }

    [Fact]
    public void EveryFormAndControlIsBuiltFromItsLayoutAndShowsItsTexts() {
      var types = Assembly.Load("FactorySrm").GetTypes()
        .Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
        .Select(t => t.GetConstructor(Members & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null))
        .Where(c => c != null).ToList();
      var faults = new List<string>();
      foreach (var ctor in types) {
        var type = ctor.DeclaringType;
        try {
          using (var control = (Control)ctor.Invoke(null)) {
            foreach (var text in LayoutTexts(type)) {
              var shown = Named(control, text.Key);
              if (shown != null && string.IsNullOrEmpty(shown.Text))
                faults.Add($"{type.Name}.{text.Key}: no text, the layout gives \"{text.Value}\"");
            }
          }
        } catch (TargetInvocationException e) {
          faults.Add($"{type.Name}: {e.InnerException}");
        }
      }
      Assert.True(types.Count > 80, $"only {types.Count} forms and controls found");
      Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
    }

    // Every shown control inside its parent's visible area, not cut to a few pixels, as wide as its text and not
    // covered by a sibling (separators and empty frames aside); the form itself fits a 1024x768 screen.
    internal static List<string> Faults(Control inRoot) {
      var faults = new List<string>();
      if (inRoot is Form && (inRoot.Width > 1024 || inRoot.Height > 768))
        faults.Add($"{inRoot.Name} is {inRoot.Size}, larger than a 1024x768 screen");
      Check(inRoot, inRoot.Name, faults);
      return faults;
    }

    static void Check(Control inParent, string inPath, List<string> outFaults) {
      List<Control> shown = inParent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
      foreach (Control child in shown) {
        string path = inPath + "/" + (child.Name.Length > 0 ? child.Name : child.GetType().Name);
        Rectangle area = inParent.ClientRectangle, bounds = child.Bounds;
        int needed = child.Text.Length == 0 || child.AutoSize || !(child is ButtonBase || child is Label || child is DevExpress.XtraEditors.LabelControl) ? 0
          : TextRenderer.MeasureText(child.Text, child.Font).Width + (child is CheckBox ? 18 : 0)
            + (child is ButtonBase && ((ButtonBase)child).Image != null ? ((ButtonBase)child).Image.Width : 0);
        if (!Rectangle.Inflate(area, 1, 1).Contains(bounds))
          outFaults.Add($"{path} at {bounds} lies outside {area}");
        else if (!Frame(child) && (bounds.Width < 8 || bounds.Height < 8))
          outFaults.Add($"{path} is cut to {bounds.Size}");
        else if (child is Button && child.Text.Length == 0 && ((Button)child).Image == null && child.BackgroundImage == null)
          outFaults.Add($"{path} is a button with neither text nor picture");
        else if (needed > bounds.Width + 2 && bounds.Height < 2 * child.Font.Height)
          outFaults.Add($"{path} is {bounds.Width} wide, its text \"{child.Text}\" needs {needed}");
        else {
          Control covering = Frame(child) ? null
            : shown.FirstOrDefault(o => o != child && !Frame(o) && o.Bounds.IntersectsWith(Rectangle.Inflate(bounds, -1, -1)));
          if (covering != null) outFaults.Add($"{path} at {bounds} overlaps {covering.Name} at {covering.Bounds}");
        }
        // Editors, lists and charts draw their own insides.
        if (child is ContainerControl || child is Panel || child is TabControl || child is TabPage || child is SplitContainer)
          Check(child, path, outFaults);
      }
    }

    // A separator line or an empty frame drawn around other controls.
    static bool Frame(Control inControl) {
      return inControl is Splitter || inControl.Controls.Count == 0 && inControl.Text.Length == 0
        && (inControl is Panel || inControl.Width <= 4 || inControl.Height <= 4);
    }

    // The states that the forms' and controls' own code sets, as calls of their public methods; each state on a
    // fresh instance.
    static readonly Dictionary<string, string[]> States = new Dictionary<string, string[]> {
      ["PrilerenEditFeatureForm"] = new[] { "ShowAdvancedDialogSection(True)", "ShowAdvancedDialogSection(True); ShowAdvancedDialogSection(False)" },
      ["PrilerenLicenseEditorForm"] = new[] { "SetExecutionsMode(False)", "SetTimeMode(False)", "SetExpirationMode(False)",
        "SetExpirationAddMode(False)", "LicenseSetMode(False)", "SetOrderMode(True); SetExpirationMode(False)", "SetSlOnlyMode(1, 1)",
        "SetProvisionalMode(True, terms)" },
      ["AksEditProductForm"] = new[] { "SetBaseProductMode()", "SetProvisionalProductMode()", "SetModificationProductMode()",
        "SetCancelProductMode()", "SelectMemorySegmentsPage()" },
      ["AksProductionOrderForm"] = new[] { "SelectKeysOrderType()", "SelectProductKeysOrderType()", "SelectUpdateOrderType()" },
      ["PrilerenMemorySegmentEditForm"] = new[] { "SetForProvisionalProduct(True)" },
      ["AksViewContainerForm"] = new[] { "ShowKeyDetailes(True)", "ShowKeyDetailes(True); ShowKeyDetailes(False)" },
      ["AksReportsGenerationForm"] = new[] { "ShowReportData(False)", "ShowReportData(False); ShowReportData(True)" },
    };

    static void Call(Control inControl, string inCall) {
      string name = inCall.Substring(0, inCall.IndexOf('('));
      string[] args = inCall.Substring(name.Length + 1).TrimEnd(')').Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
      MethodInfo method = inControl.GetType().GetMethods().Single(m => m.Name == name && m.GetParameters().Length == args.Length);
      method.Invoke(inControl, method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
    }

    [Fact]
    public void EveryFormAndControlShowsItsControlsWholeInEachState() {
      var faults = new List<string>();
      foreach (var type in Assembly.Load("FactorySrm").GetTypes()
        .Where(t => (typeof(ContainerControl).IsAssignableFrom(t) || typeof(Panel).IsAssignableFrom(t))
          && !t.IsAbstract && !t.ContainsGenericParameters)) {
        ConstructorInfo ctor = type.GetConstructors(Members & ~BindingFlags.DeclaredOnly).OrderBy(c => c.GetParameters().Length).First();
        string[] states;
        States.TryGetValue(type.Name, out states);
        foreach (string state in new[] { "" }.Concat(states ?? new string[0])) {
          var control = (Control)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType == typeof(string) ? "" : null).ToArray());
          Form form = control as Form ?? new Form { ClientSize = control.Size, Controls = { control } };
          using (form) {
            form.Show();
            foreach (string call in state.Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries)) Call(control, call);
            Application.DoEvents();
            faults.AddRange((control is Form ? Faults(form) : Faults(control)).Select(f => $"{type.Name} {state}: {f}"));
          }
        }
      }
      Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
    }
  
    // The report window of each report, with the inputs its manager builds, the scheduler in each frequency, and
    // About with the texts its manager gives.
    [Fact]
    public void ReportWindowsTheSchedulerAndAboutShowTheirInputsWhole() {
      var faults = new List<string>();
      Action<Form> check = f => faults.AddRange(Faults(f).Select(x => f.Text + ": " + x));
      List<IReport> reports;
      using (Answer(Close)) {
        MainAppContext context = SilentLogin();
        string server = "localhost", user = "", password = "", sender = "factory@example.com";
        context.ContextInfo.HaspSrmDB.HASPUpdateSMTPSetup(ref server, ref user, ref password, ref sender);
        context.ContextInfo.HaspSrmDB.HASPGetAvailableReportsList(out reports);
        Control view = Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "Reports"));
        var list = Field<TreeList>(view, "uxReportsTreeList");
        foreach (TreeListNode report in list.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>())) {
          list.SetFocusedNode(report);
          using (Answer(f => { check(f); Close(f); })) FirstAction(view);
        }
        Assert.Equal(reports.Count, _shown.Count);
        view = Open(context, MissionBarItems(context).Single(i => i.Param.ToString() == "Schedules"));
        using (Answer(f => {
          foreach (string frequency in new[] { "uxDailycheckEdit", "uxWeeklyCheckEdit", "uxMonthlyCheckEdit" }) {
            ((CheckEdit)f.Controls.Find(frequency, true)[0]).Checked = true;
            check(f);
          }
          Close(f);
        })) FirstAction(view);
        using (Answer(f => { check(f); Close(f); })) new PrilerenAboutManager(context).ShowAbout();
      }
      Assert.Equal(reports.Count + 2, _shown.Count);
      Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
    }
  }
}
