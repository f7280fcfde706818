/*
 * Shows a modal dialog for editing the properties of the active document. On every run the command
 * reloads one property list per document kind from the configuration. It then picks the list that
 * matches the document's type and sub-type, and opens EditPropertiesDlg with that list. It
 * remembers the dialog's width and position between runs on the same command instance.
 * DialogProperties is the container that the configuration returns, with one list per document
 * kind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.PropertiesEditor.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using ApplicationException = System.ApplicationException;
using Point = System.Drawing.Point;

namespace Valrizo.T4I.PropertiesEditor.Commands
{
  internal class EditPropertiesCmd : T4ICommand
  {
    #region Properties
    private bool blnCommandIsRunning = false;
    private EditPropertiesDlg CmdDia;
    /// <summary>
    /// Configuration that supplies the property lists, the dialog title and the starting width.
    /// </summary>
    private Configuration.PropertiesEditorConfig c;
    #region Default Properties
    /// <summary>
    /// These seven lists are overwritten at the start of every ExecuteCommand, so their empty
    /// initial values only hold before the first run.
    /// </summary>
    private List<iPropertyInfo> AssemblyInfos = new List<iPropertyInfo>();
    private List<iPropertyInfo> DefaultInfos = new List<iPropertyInfo>();
    private List<iPropertyInfo> DrawingInfos = new List<iPropertyInfo>();
    private List<iPropertyInfo> PartInfos = new List<iPropertyInfo>();
    private List<iPropertyInfo> PresentationInfos = new List<iPropertyInfo>();
    private List<iPropertyInfo> SheetMetalInfos = new List<iPropertyInfo>();
    private List<iPropertyInfo> WeldmentInfos = new List<iPropertyInfo>();

    #endregion

    #endregion
    private IModuleServer parentModule;

    public EditPropertiesCmd(IModuleServer ParentModule, Configuration.PropertiesEditorConfig config)
      : base(ParentModule, true)
    {
      this.parentModule = ParentModule;
      this.c = config;
    }
    /// <summary>
    /// Point.Empty and Size.Empty mean that no dialog has been closed yet. Both values are kept on
    /// this instance between runs.
    /// </summary>
    private Point lastLocation = Point.Empty;
    private Size lastSize = Size.Empty;


    protected override void ExecuteCommand(NameValueMap context)
    {
      // The configuration is read again on every run, so the lists always reflect what
      // GetDialogProperties returns now.
      this.GetPropertyInfosFromConfig();

      var doc = this.ThisApplication.ActiveEditDocument;
      if (doc == null)
      {
        PromptBox.Show(this.ThisApplication, Resources.DocumentMustBeOpen, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, default(PromptMessageRestrictionsEnum), null);
        return;
      }
      var infos = GetPropertyInfosByDocument(doc);
      // After this message, execution continues and the dialog still opens with the empty array.
      if (infos.Length == 0)
      {
        PromptBox.Show(this.ThisApplication, Resources.Msg_EditPropertiesCmd_PropertiesNotSet, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, default(PromptMessageRestrictionsEnum), null);
      }

      this.CmdDia = new EditPropertiesDlg(this.ThisApplication.ActiveEditDocument, infos, this.c);

      this.CmdDia.Text = this.c.DialogTitle;
      this.CmdDia.Icon = Resources.EditPropertiesCmd_Ico_Light;
      // Only the remembered width is restored. The height always comes from the new dialog's
      // RecomendedHeight, so a last width of 600 gives new Size(600, RecomendedHeight).
      if (this.lastSize != Size.Empty)
      {
        this.CmdDia.Size = new Size(lastSize.Width, this.CmdDia.RecomendedHeight);
      }
      else
      {
        this.CmdDia.Size = new Size(this.c.FormBasicSize, this.CmdDia.RecomendedHeight);
      }

      // Point.Empty is (0,0), so a dialog last closed exactly at the screen origin counts as never
      // placed and keeps its default start position.
      if (this.lastLocation != Point.Empty)
      {
        this.CmdDia.StartPosition = FormStartPosition.Manual;
        this.CmdDia.Location = this.lastLocation;
      }
      // ShowDialog blocks until the dialog closes, so the size and location read below are the
      // final ones chosen by the user.
      this.CmdDia.ShowDialog(this.InventorMainWindow);


      this.lastSize = this.CmdDia.Size;
      this.lastLocation = this.CmdDia.Location;

    }
    #region Methods

    /// <summary>
    /// A null result is replaced by a new DialogProperties, so every field becomes an empty list
    /// rather than null. Lists that are null inside a returned object are copied as they are.
    /// </summary>
    private void GetPropertyInfosFromConfig()
    {
      var dialogProperties = this.c.GetDialogProperties();
      if (dialogProperties == null)
      {
        dialogProperties = new DialogProperties();
      }

      this.DefaultInfos = dialogProperties.Default;
      this.DrawingInfos = dialogProperties.Drawing;
      this.PartInfos = dialogProperties.Part;
      this.SheetMetalInfos = dialogProperties.SheetMetal;
      this.AssemblyInfos = dialogProperties.Assembly;
      this.WeldmentInfos = dialogProperties.Weldment;
      this.PresentationInfos = dialogProperties.Presentation;
    }

    /// <summary>
    /// A null or empty list falls back to a copy of DefaultInfos. For example, an empty Drawing
    /// list makes drawings show the Default properties.
    /// </summary>
    private iPropertyInfo[] GetPropertyInfos(List<iPropertyInfo> infos)
    {
      if (infos == null || infos.Count <= 0)
      {
        return this.DefaultInfos.ToArray();
      }

      return infos.ToArray();
    }

    /// <summary>
    /// Document types with no list of their own pass null and so get the default list. The part and
    /// assembly cases can be overridden by a sub-type list.
    /// </summary>
    private iPropertyInfo[] GetPropertyInfosByDocument(Document doc)
    {
      #region Fill Properties from Configfile
      iPropertyInfo[] propertyInfos;
      switch (doc.DocumentType)
      {
        case DocumentTypeEnum.kAssemblyDocumentObject:
          propertyInfos = GetPropertyInfos(this.AssemblyInfos);
          // The assembly result, which may itself be the default list, is replaced only when the
          // sub-type ID matches and the Weldment list has entries. An empty Weldment list keeps
          // the assembly choice.
          if (doc.DocumentSubType.DocumentSubTypeID == "{28EC8354-9024-440F-A8A2-0E0E55D635B0}" && this.WeldmentInfos != null && this.WeldmentInfos.Count > 0)
          {

            propertyInfos = this.WeldmentInfos.ToArray();

          }
          break;
        case DocumentTypeEnum.kDesignElementDocumentObject:
          propertyInfos = GetPropertyInfos(null);
          break;
        case DocumentTypeEnum.kDrawingDocumentObject:
          propertyInfos = GetPropertyInfos(this.DrawingInfos);
          break;
        case DocumentTypeEnum.kForeignModelDocumentObject:
          propertyInfos = GetPropertyInfos(null);
          break;
        case DocumentTypeEnum.kNoDocument:
          propertyInfos = GetPropertyInfos(null);
          break;
        case DocumentTypeEnum.kPartDocumentObject:
          propertyInfos = GetPropertyInfos(this.PartInfos);
          // Same rule as for assemblies: on a sub-type match, a non-empty SheetMetal list replaces
          // the part result.
          if (doc.DocumentSubType.DocumentSubTypeID == "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}" && this.SheetMetalInfos != null && this.SheetMetalInfos.Count > 0)
          {
            propertyInfos = this.SheetMetalInfos.ToArray();
          }
          break;
        case DocumentTypeEnum.kPresentationDocumentObject:
          propertyInfos = GetPropertyInfos(this.PresentationInfos);
          break;
        case DocumentTypeEnum.kSATFileDocumentObject:
          propertyInfos = GetPropertyInfos(null);
          break;
        case DocumentTypeEnum.kUnknownDocumentObject:
          propertyInfos = GetPropertyInfos(null);
          break;
        default:
          propertyInfos = GetPropertyInfos(null);
          break;
      }
      #endregion
      return propertyInfos;
    }

    #endregion
  }


  /// <summary>
  /// Each list starts empty, so a freshly built instance makes every document type fall back to an
  /// empty Default list. That ends in the empty-array message in ExecuteCommand.
  /// </summary>
  public class DialogProperties
  {

    /// <summary>
    /// Gets or sets the default configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> Default
    {
      get; set;
    } = new List<iPropertyInfo>();

    /// <summary>
    /// Gets or sets the drawing configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> Drawing
    {
      get; set;
    } = new List<iPropertyInfo>();

    /// <summary>
    /// Gets or sets the part configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> Part
    {
      get; set;
    } = new List<iPropertyInfo>();

    /// <summary>
    /// Gets or sets the sheetmetal configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> SheetMetal
    {
      get; set;
    } = new List<iPropertyInfo>();

    /// <summary>
    /// Gets or sets the assembly configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> Assembly
    {
      get; set;
    } = new List<iPropertyInfo>();

    /// <summary>
    /// Gets or sets the weldment configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> Weldment
    {
      get; set;
    } = new List<iPropertyInfo>();

    /// <summary>
    /// Gets or sets the presentation configuration of the dialog
    /// </summary>
    public List<iPropertyInfo> Presentation
    {
      get; set;
    } = new List<iPropertyInfo>();
  }
}
