using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.Tests {
  public class FormsConstructTests {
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
  }
}
