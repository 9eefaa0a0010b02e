using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ELREVIK.QuateLio.Conf {

  public partial class Options {

    /// <summary>
    /// The options file written on exit and read at start, in the per-product folder so every
    /// version finds it.
    /// </summary>
    public static string AutoSavedFile() {
      return Path.Combine(Module1.GetAppDataFolder(), "QuateLioOptions.xml");
    }

    /// <summary>
    /// A missing file is no error: the defaults stay.
    /// </summary>
    static void LoadAutoSaved(bool fShowErrors) {
      string filename = AutoSavedFile();
      if (File.Exists(filename)) LoadData(filename, fShowErrors);
    }

    public static void SaveAutoSaved() {
      Directory.CreateDirectory(Module1.GetAppDataFolder());
      SaveData(AutoSavedFile());
    }

    /// <summary>
    /// The file is first read as OptionsTestField, which refuses a file that is no QuateLio
    /// options file, then as a whole. PostLoad corrects it before it replaces Field, so a file
    /// that cannot be read leaves the current options as they are.
    /// </summary>
    public static bool LoadData(string filename, bool fShowErrors) {
      try {
        using (StreamReader reader = new StreamReader(filename)) {
          TestField = (OptionsTestField)new XmlSerializer(typeof(OptionsTestField)).Deserialize(reader);
        }
        OptionsField newField;
        using (StreamReader reader = new StreamReader(filename)) {
          newField = (OptionsField)new XmlSerializer(typeof(OptionsField)).Deserialize(reader);
        }
        newField.PostLoad();
        Field = newField;
        return true;
      }
      catch (Exception e) {
        if (fShowErrors)
          MessageBox.Show("The options could not be loaded from " + filename + ":\n" + e.Message, "QuateLio");
        return false;
      }
    }
  }
}
