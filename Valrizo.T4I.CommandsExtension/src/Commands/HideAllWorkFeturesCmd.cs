/*
 * Hides work planes, work axes, work points and user coordinate systems in the active edit
 * document and in every document it references. Settings in the configuration choose which of
 * these kinds are hidden. Each run starts fresh error and warning lists, and the per-document
 * routine fills them as it goes. Any collected entries are then shown through Inventor's error
 * manager, and the lists are dropped. Each document is changed inside its own transaction, so a
 * failure rolls back only that document. Read-only documents and documents that are neither parts
 * nor assemblies are skipped.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using System;
using System.Collections.Generic;
using System.IO;

namespace Valrizo.T4I.CommandsExtension.Commands
{
	class HideAllWorkFeturesCmd : T4ICommand
	{
		private CommandExtensionsConfig config;
		/// <summary>
		/// Set only during ExecuteCommand and nulled afterwards, so the helpers that add to these
		/// lists must only run inside it.
		/// </summary>
		private List<DocumentResult> errors;
		private List<DocumentResult> warnings;

		public HideAllWorkFeturesCmd(IModuleServer moduleServer, CommandExtensionsConfig config)
			: base(moduleServer, true)
		{
			this.config = config;
		}

		protected override void ExecuteCommand(NameValueMap Context)
		{
			errors = new List<DocumentResult>();
			warnings = new List<DocumentResult>();
			try
			{
				// An exception escaping the whole traversal is recorded against the active edit
				// document rather than rethrown.
				HideAllWorkfeatures(ThisApplication.ActiveEditDocument);
			}
			catch (Exception ex)
			{
				errors.Add(new DocumentResult(ThisApplication.ActiveEditDocument, Resources.ProcessFailed + ex.Message));
			}

			if (errors.Count > 0 || warnings.Count > 0) ShowErrorMessage();
			errors = null;
			warnings = null;
		}

		private void HideAllWorkfeatures(Document document)
		{
			// The step count is the referenced documents plus one for the top document; an
			// assembly referencing 3 files gets 4 steps.
			ProgressBar pr = ThisApplication.CreateProgressBar(true, document.AllReferencedDocuments.Count + 1, Resources.HideWorkfeturesStatusBarText, false, 0);
			pr.Message = document.DisplayName;
			HideAllWorkfeaturesInDocument(document);
			pr.UpdateProgress();
			foreach (Document d in document.AllReferencedDocuments)
			{
				pr.Message = d.DisplayName;
				HideAllWorkfeaturesInDocument(d);
				pr.UpdateProgress();
			}
			pr.Close();
		}

		private void HideAllWorkfeaturesInDocument(Document document)
		{
			// Other document types return without adding any warning.
			if (document.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject && document.DocumentType != DocumentTypeEnum.kPartDocumentObject)
			{
				return;
			}
			if (IsReadOnly(document))
			{
				warnings.Add(new DocumentResult(document, Resources.DocumentIsReadOnly));
				return;
			}
			// Late binding reaches ComponentDefinition on both part and assembly documents without
			// casting to either concrete type.
			dynamic dDocument = document;
			Transaction ti = ThisApplication.TransactionManager.StartTransaction(dDocument, Resources.HideAllWorkFeatures);
			try
			{
				if (config.HideAllWorkPlanes)
				{
					foreach (dynamic wp in dDocument.ComponentDefinition.WorkPlanes)
					{
						WorkPlane Workplane = (WorkPlane)wp;
						if (Workplane.Visible)
						{
							Workplane.Visible = false;
						}
					}
				}
				if (config.HideAllWorkAxes)
				{
					foreach (dynamic wp in dDocument.ComponentDefinition.WorkAxes)
					{
						WorkAxis Workaxis = (WorkAxis)wp;
						if (Workaxis.Visible)
						{
							Workaxis.Visible = false;
						}
					}
				}
				if (config.HideAllWorkPoints)
				{
					foreach (dynamic wp in dDocument.ComponentDefinition.WorkPoints)
					{
						WorkPoint Workpoint = (WorkPoint)wp;
						if (Workpoint.Visible)
						{
							Workpoint.Visible = false;
						}
					}
				}
				if (config.HideAllUSS)
				{
					foreach (dynamic wp in dDocument.ComponentDefinition.UserCoordinateSystems)
					{
						UserCoordinateSystem Uss = (UserCoordinateSystem)wp;
						if (Uss.Visible)
						{
							Uss.Visible = false;
						}
					}
				}
				// Ending the transaction commits all visibility changes for this document as one
				// step.
				ti.End();
			}
			catch (Exception ex)
			{
				// Aborting undoes any features already hidden in this document before the failure.
				// The error is recorded, and the remaining documents are still processed.
				ti.Abort();
				errors.Add(new DocumentResult(document, String.Format(Resources.HideAllWorkFeaturesFailed, ex.Message)));
			}
		}

		private bool IsReadOnly(Document DocumentObject)
		{
			// A document that has never been saved has no file to check, so it is treated as
			// writable.
			if (DocumentObject.FileSaveCounter == 0) { return false; }
			try
			{
				var finfo = new FileInfo(DocumentObject.FullFileName);
				return finfo.IsReadOnly;
			}
			catch (Exception)
			{
				// If the file cannot be inspected, the document is treated as read-only and is
				// skipped with a warning.
				return true;
			}
		}

		private void ShowErrorMessage()
		{
			var em = ThisApplication.ErrorManager;
			// Errors and warnings go into separate sections, with only the error section flagged
			// as an error, and both appear in the single dialog shown at the end.
			if (errors.Count > 0)
			{
				MessageSection msgSect = em.StartMessageSection();
				foreach (DocumentResult err in errors)
				{
					em.AddMessage(err.ToString(), true);
				}
				msgSect.AdoptMessages(Resources.HideWorkFeaturesFailed, true);
			}
			if (warnings.Count > 0)
			{
				MessageSection msgSect = em.StartMessageSection();
				foreach (DocumentResult warn in warnings)
				{
					em.AddMessage(warn.ToString(), false);
				}
				msgSect.AdoptMessages(Resources.Warnings, false);
			}
			em.Show(Resources.HideWorkFeatures, false, false);
		}

		#region Nested Types
		private class DocumentResult
		{
			public DocumentResult(Document Document, string Message)
			{
				this.Document = Document;
				this.Message = Message;
			}

			private Document Document { get; set; }
			private string Message { get; set; }

			public override string ToString()
			{
				// Produces "display name - message" lines for the message dialog.
				return Document.DisplayName + " - " + Message;
			}
		}
		#endregion
	}
}
