/*
 * Hosts the window that exports a chosen analysis model to a .struxml file and reports progress in
 * a log grid. On construction it loads saved settings, fills the standard and model lists, and
 * prepares the material and section mapping controls. Picking a model starts a background task
 * that collects materials and sections through TeklaHelpers. Export is a second background task. A
 * shared mode field enables or disables controls and decides what the main button does. Both tasks
 * share taskTokenSource, and their continuations marshal results back through the Dispatcher
 * before touching the log or controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;

namespace PribeDex.Interop.Tekla.Analysis
{
	/// <summary>
	/// Interaction logic for StruXMLExportUI.xaml
	/// </summary>
	public partial class StruXMLExportUI : Window, INotifyPropertyChanged
	{
		// Event Id's

		// Native event Id's (from TeklaStruXML plugin)
		static readonly Guid teklaNotInstalledEvent = new Guid("{367D8C7A-92EC-42ED-9C0C-06BC5F4398CB}");
		/// <summary>
		/// Holds the same GUID value as the Events key whose handler logs
		/// CannotCommunicateWithTekla.
		/// </summary>
		static readonly Guid cannotCommunicateWithTekla = new Guid("{3BB3B2DD-B238-440E-9C0E-1B42CAE61BC8}");
		
		static readonly string manualLocation = @"http://static.example/tools/ExportUsersGuide.pdf";
		
		/// <summary>
		/// Turns an event GUID plus optional parameters into a formatted Log line. Each known GUID
		/// maps to a handler; anything else gets a generic line.
		/// </summary>
		class Events
		{
			/// <summary>
			/// prms holds the event's extra values, and each handler checks their count and type
			/// before using them.
			/// </summary>
			delegate void ReportAction(Log log, object[] prms);
			
			/// <summary>
			/// The table is static and built once, so every window shares it; a duplicate key would
			/// throw while the type is being initialized.
			/// </summary>
			static Dictionary<Guid, ReportAction> events = new Dictionary<Guid, ReportAction>
			{
				{
					new Guid("{2814E6B6-9764-414A-995A-95B38068CFD0}"),
					(log, prms) =>
					{
						var message = Properties.Resources.ProcessingBar;
						// The object id appears in the text only when exactly two parameters
						// arrive, but prms[0] is passed to ProcessingObjectMessage either way.
						if(prms.Count() == 2)
							message = $"{message} ({Properties.Resources.PhysicalGUID}: {prms[0]})";
						log.ProcessingObjectMessage(message, prms[0]);
					}
				},

				{
					new Guid("{0070C22F-7687-4A5A-912C-AF54FD25B530}"),
					(log, prms) =>
					{
						var message = Properties.Resources.ProcessingArea;
						if(prms.Count() == 2)
							message = $"{message} ({Properties.Resources.PhysicalGUID}: {prms[0]})";
						log.ProcessingObjectMessage(message, prms[0]);
					}
				},

				{
					new Guid("{B554B57F-3C20-4DEF-878A-4E285DF17BE2}"),
					(log, prms) =>
					{
						var message = Properties.Resources.ProcessingLink;
						// The id suffix needs exactly one int parameter; otherwise the plain
						// ProcessingLink text is logged.
						if(prms.Count() == 1 && prms[0] is int)
							message = $"{message} ({Properties.Resources.IdText}: {prms[0]})";
						log.Message(message);
					}
				},
				{
					new Guid("{62464423-DC06-41D5-8DD7-599E7B1B276B}"),
					(log, prms) => 
					{
						var message = Properties.Resources.ProcessingGridPlane;
						if(prms.Count() == 1 && prms[0] is int)
							message = $"{message} ({Properties.Resources.IdText}: {prms[0]})";
						log.Message(message);
					}
				},

				{
					new Guid("{275716E1-CBDA-4633-803E-030638284911}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.SkewGridPlaneError)
				},

				{
					new Guid("{C1B490C7-C12C-411B-AF53-B895EFDA14F5}"),
					(log, prms) => log.Message(Properties.Resources.ProcessingDeletedObjects)
				},

				{
					new Guid("{C5197078-46D4-4F4D-ADF4-C1A1DD4B8EF7}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.AnalysisModelNotFound)
				},

				{
					new Guid("{367D8C7A-92EC-42ED-9C0C-06BC5F4398CB}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.NoTeklaInstalled)
				},

				{
					new Guid("{8B7ADEE4-0AFA-4E50-A250-A1561EB20DCA}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.NoTeklaRunning)
				},

				{
					new Guid("{3BB3B2DD-B238-440E-9C0E-1B42CAE61BC8}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.CannotCommunicateWithTekla)
				},

				{
					new Guid("{1F62098F-9B41-451E-BADB-40BDFA522D82}"),
					(log, prms) => 
					{
						// The "?" strings stay in the message when a count is missing, while the
						// numeric values fall back to 0 for the comparison below.
						var totalNum = 0; var currentNum = 0;
						var totalNumString = "?"; var currentNumString = "?";						
						if(prms.Count() > 0 && prms[0] is int)
						{
							 currentNum = (int)prms[0];
							 currentNumString = prms[0].ToString();
						}
						if(prms.Count() > 1 && prms[1] != null)
						{
							// This cast is unchecked; if prms[1] is not an int, the exception is
							// swallowed by Report and the generic "Event" line is written instead.
							totalNum = (int)prms[1];
							totalNumString = prms[1].ToString();
						}
						// Equal counts mean every object was processed. For prms {5, 5} the
						// completed line ends "5 / 5"; for prms {3, 5} a warning ends "5 / 3",
						// since total is printed before current. With no parameters, both counts
						// are 0 and the line reads "? / ?" as completed.
						if(currentNum == totalNum)
							log.CompletedMessage("{0} {1}: {2} / {3}", Properties.Resources.ObjectsProcessed, Properties.Resources.NumberOfProcessedObjects, totalNumString, currentNumString);
						else
							log.WarningMessage("{0} {1}: {2} / {3}", Properties.Resources.ObjectsProcessedWithProblems, Properties.Resources.NumberOfProcessedObjects, totalNumString, currentNumString);
					}
				},

				{
					new Guid("{4B08098D-B8CC-45D0-8FE1-E2AFD3DBEECB}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.ExportProcedureCrash)
				},

				{
					new Guid("{31AA5E43-5A6A-4CB6-9495-7BD7346015BE}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.UnableConvertingAreaGeometry)
				},

				{
					new Guid("{7D83EC60-E721-44A2-BDA9-91D29AC41783}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.AreaHasOutOfPlanePoint)
				},

				{
					new Guid("{33FBBDAE-3D81-45EA-8C57-EA1FDD03019C}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.CreationErrorImproperRegionEvent)
				},

				{
					new Guid("{A020AE13-9F3F-4D28-98A5-8A7DC224689B}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.WallCreationErrorNotIsHorizontalEvent)
				},
				{
					new Guid("{1449D212-9717-42ED-B7DE-723BC76B63C7}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.BarCreationErrorStartEndpointAreSame)
				},
				{
					new Guid("{88739051-F5E3-45A0-AD8C-C4387E0632A5}"),
					(log, prms) => 
					{
						var message = Properties.Resources.UnknownMaterialMapped;
						// The material name is added only when the first parameter is a string;
						// the ObjectWillBeSaved sentence is always appended.
						if(prms.Count() > 0 && prms[0] is string)
							message = $"{message} {Properties.Resources.MappedMaterialName}: '{prms[0]}'.";
						log.WarningMessage($"{message} {Properties.Resources.ObjectWillBeSaved}");
					}
				},
				{
					new Guid("{F3C5B744-BBCE-4203-8CE3-D33A1FFFF7AF}"),
					(log, prms) => 
					{						
						var message = Properties.Resources.UnknownSectionMapped;
						if(prms.Count() > 0 && prms[0] is string)
							message = $"{message} ({Properties.Resources.MappedSectionName}: '{prms[0]}')";
						log.WarningMessage($"{message}. {Properties.Resources.ObjectWillBeSaved}");
					}
				},
				{
					new Guid("{986E128B-DE0D-4FAB-94B3-B2BEF73BA02B}"),
					(log, prms) => 
					{
						var message = Properties.Resources.InvalidSectionAndMaterialCombination;
						// Both the section and the material must be strings to be quoted, as in
						// "('A' + 'B')".
						if(prms.Count() > 1 && prms[0] is string && prms[1] is string)
							message = $"{message} ('{prms[0]}' + '{prms[1]}')";
						log.ErrorMessage(message);
					}
				},
				{
					new Guid("{411CFE34-66FE-4220-B9F1-DDD2C89DD3DD}"),
					(log, prms) =>
					{					
						// With no parameters, the message stays empty and only the
						// SavingStruxmlFile text is shown.
						var message = "";
						if(prms != null && prms.Count() > 0)
							message = prms[0].ToString();
						log.Message("{0} {1}", Properties.Resources.SavingStruxmlFile, message);
					}
				},
				{
					new Guid("{DFCED229-61EF-4817-A939-28294EE5BB10}"),
					(log, prms) => log.Message(Properties.Resources.SavingStruxmlFileFailed)
				},
				{
					new Guid("{402C8765-7032-40FB-9662-60DF39D924C4}"),
					(log, prms) => 
					{
						var message = Properties.Resources.NoMaterialPair;
						if(prms != null && prms.Count() > 0)
							message = $"{message} ({Properties.Resources.TeklaMaterialText}: '{prms[0]}')";
						log.ErrorMessage(message);
					}
				},
				{
					new Guid("{5D778C91-F856-48A3-9BB8-E5B926C54DF4}"),
					(log, prms) => 
					{
						var message = Properties.Resources.NoSectionPair;
						if(prms != null && prms.Count() > 0)
							message = $"{message} ({Properties.Resources.SectionText}: '{prms[0]}')";
						log.ErrorMessage(message);
					}
				},
				{
					new Guid("{E9E22756-EB7B-4FF9-BD55-8132F70C7BE5}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.WrongGuid)
				},
				{
					new Guid("{9263C0D2-F3AD-4BA0-AF8F-F031AD1246C7}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.CantSetStandard)
				},
				{
					new Guid("{0385BFD5-9A75-4B40-BC8C-3D8230E86BC9}"),
					(log, prms) => 
					{
						var modelId = string.Empty;
						// The "as string" test means a non-string or blank first parameter adds no
						// model suffix.
						if(prms != null && prms.Count() > 0 && !string.IsNullOrWhiteSpace(prms[0] as string))
							modelId = $" ({prms[0] as string})";
						log.WarningMessage(Properties.Resources.StandardsDifferent + modelId);
					}
				},
				{
					new Guid("{42DCC36B-1430-4152-829D-F37016CB38A2}"),
					(log, prms) => log.WarningMessage(Properties.Resources.MoreThanOneAnalysisPartChild)
				},
				{
					new Guid("{CE409EF6-5A9E-4879-A1DC-439891D62A4B}"),
					(log, prms) => log.ErrorMessage(Properties.Resources.RetrievingLinkFromTeklaFailed)
				}
			};

			// Will handle events that Tekla supports by showing them in our own way
			// Otherwise generic event handling is used
			public static void Report(Log log, Guid evn, params object[] prms)
			{
				// Any exception thrown by a handler, such as a bad cast or index, is discarded
				// here. Control then falls through to the generic line, so an event is never lost
				// silently.
				try
				{
					if (events.ContainsKey(evn))
					{
						events[evn](log, prms);
						return;
					}
				}
				catch
				{
				}
				// Reached for unknown GUIDs and for handlers that threw; it shows the raw GUID.
				log.Message($"Event {evn.ToString()}");
			}
		}

		/// <summary>
		/// Derives from Properties.Resources and adds no members of its own.
		/// </summary>
		private class Res : Properties.Resources
		{
		}

		// This is used to handle mode changes in the UI (enabling disabling controls and so on)
		enum Mode
		{
			InputMode, // Default, allow user to change model
			ProcessMode, // A model is processed, disable everything
			CloseMode // Job is done, only allow the user to close the window
		}

		/// <summary>
		/// Lets SetProgress re-post itself through Dispatcher.BeginInvoke with a typed delegate.
		/// </summary>
		public delegate void ProgressReport(double percentage);

		// Keep track of the Tekla version, in case we need to make special arrangments for compatiblity
		private enum TeklaVersion
		{
			Unknown,
			Tekla17,
			Tekla18,
			Tekla181,
			Tekla19,
			Tekla191,
			Tekla20,
			Tekla201,
			Tekla21,
			Tekla211,
			Tekla2016,
			Tekla2016i,
			Tekla2017,
			Tekla2017i,
			Tekla2018,
			Tekla2018i,
			Tekla2019,
			Tekla2019i,
			Tekla2020,
			Tekla2021,
			Tekla2022,
		}

		/// <summary>
		/// Raised only through NotifyPropertyChanged, which is currently used just for SaveGrids.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The Observed holders are assigned once in InitializeMemebers and later changed only
		/// through their Value.
		/// </summary>
		public Observed<string> FilePath { get; set; }
		public ObservableCollection<Tuple<string, int>> AnalysisModels { get; set; }
		public Observed<Tuple<string, int>> SelectedModel { get; set; }
		public ObservableCollection<Standard> Standards { get; set; }
		public Observed<Standard> SelectedStandard { get; set; }
		public Log Log { get; set; }
		public Observed<double> Progress { get; set; }

		/// <summary>
		/// Nullable so it can bind to a checkbox; a null or false input is stored as false in
		/// settings.
		/// </summary>
		public bool? SaveGrids
		{
			get => settings.SaveGrids;
			set => settings.SaveGrids = (value == true);
		}
		/// <summary>
		/// Replaced in SetupMembers by the loaded settings, so the instance created here is only a
		/// placeholder until then.
		/// </summary>
		TeklaStruXMLSettings settings = new TeklaStruXMLSettings();

		private TeklaVersion teklaVersion = TeklaVersion.Unknown;
		private List<string> teklaModelMaterials = new List<string>();
		private List<string> teklaModelSections = new List<string>();
		/// <summary>
		/// Replaced at the start of every background run, so CancelTask and the finish handlers
		/// always use the source of the latest run.
		/// </summary>
		private CancellationTokenSource taskTokenSource = null;
		private Mode mode;
		
		private const string fileExtension = ".struxml";
		
		/// <summary>
		/// Set once the user picks a file in BrowseClick. After that, SetupFilePath stops
		/// overwriting FilePath on model changes.
		/// </summary>
		private bool userFilePath = false;

		public StruXMLExportUI()
		{
			// The holders must exist before SetupMembers writes to Progress, SelectedStandard and
			// the collections.
			InitializeMemebers();
			InitializeComponent();
			// Runs after InitializeComponent because it uses the named controls that
			// InitializeComponent creates.
			SetupMembers();
			
			// To be able to know when something is added to our Logger to enable auto-scrolling
			(logDataGrid.Items as ICollectionView).CollectionChanged += LogItemsChanged;
		}

		// If anything should be set up during the construct of this class it should be added here
		private void InitializeMemebers()
		{
			FilePath = new Observed<string>();
			AnalysisModels = new ObservableCollection<Tuple<string, int>>();
			SelectedModel = new Observed<Tuple<string, int>>();
			Standards = new ObservableCollection<Standard>();
			SelectedStandard = new Observed<Standard>();
			Log = new Log();
			Progress = new Observed<double>();
		}

		// Some changes to controls are intended to be done programaticaly. To de that these changes are placed here.
		// It can also be suitable for doing intializations of class memebers after that the UI has been setup
		private void SetupMembers()
		{
			// The window starts in CloseMode, so the main button closes it until a model selection
			// runs a collection and switches to InputMode.
			CloseMode();

			// Loading replaces the settings object behind SaveGrids, and since no other
			// notification fires, the binding is told to re-read it.
			settings = TeklaStruXMLSettings.Load();
			NotifyPropertyChanged("SaveGrids");

			Standards.Add(Standard.CodeIndependent);
			Standards.Add(Standard.Eurocode);
			Standards.Add(Standard.EurocodeUK);
			Standards.Add(Standard.EurocodeDK);
			Standards.Add(Standard.EurocodeFI);
			Standards.Add(Standard.EurocodeDE);
			Standards.Add(Standard.EurocodeHU);
			Standards.Add(Standard.EurocodeNO);
			Standards.Add(Standard.EurocodeSE);
			Standards.Add(Standard.EurocodePL);

			// This updates the UI binding of the combobox
			SelectedStandard.Value = (Standard)settings.SelectedStandard;
			if (SelectedStandard.Value == null)
				SelectedStandard.Value = Standard.Eurocode;

			SetupModelList();
			
			// initializing materailMap and sectionMap
			matControl.Setup(SelectedStandard.Value, teklaModelMaterials);
			secControl.Setup(teklaModelSections);
		}

		// Fill the listed over models
		private void SetupModelList()
		{
			// Items are appended without clearing, so this fills the list only once.
			var list = GetAnalysisModels();
			foreach (var item in list)
                AnalysisModels.Add(item);
		}
		
		// We need to update when standard has changed
		private void selectedStandardChanged(object sender, SelectionChangedEventArgs e)
		{
			// Ignores selection events raised before the window has finished initializing.
			if (!this.IsInitialized)
				return;

			// This can't fail, the standard is always selected
			matControl.Setup(SelectedStandard.Value, teklaModelMaterials);
		}

		private Standard CurrentStandard()
		{
			return SelectedStandard.Value;
		}
		
		/// <summary>
		/// Safe to call from any thread: off the UI thread, it re-posts itself asynchronously, so
		/// the value may be updated after this call returns.
		/// </summary>
		private void SetProgress(double percentage)
		{
            if (Dispatcher.CheckAccess())
            {
				Progress.Value = percentage;
            }
			else
			{
				Dispatcher.BeginInvoke((ProgressReport)SetProgress, percentage);
			}
		}

		/// <summary>
		/// The order matters. UpdateModelDependent may first switch the standard to the one stored
		/// for the new model, then the file path is rebuilt, and only then does the background
		/// collection start.
		/// </summary>
		private void selectedModelChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!this.IsInitialized)
				return;

			// Reset material and section lists
			teklaModelMaterials.Clear();
			teklaModelSections.Clear();

			UpdateModelDependent();

			SetupFilePath();

			// Read new materils and sections from Tekla. User will have to re-setup the material mapping and section mapping, if any
			GetMaterialsAndSections();
		}

		/// <summary>
		/// Builds folder + model name + ".struxml" with no separator added. For example, folder
		/// "D:\m\" and model "A" give "D:\m\A.struxml". A blank folder clears the path.
		/// </summary>
		private void SetupFilePath()
		{
			if (!userFilePath)
			{
				string folder = GetAnalysisModelFolder();
				if (!string.IsNullOrWhiteSpace(folder))
					FilePath.Value = $"{folder}{SelectedModel.Value.Item1}{fileExtension}";
				else
					FilePath.Value = string.Empty;
			}
		}

		// If the analysis model changes then we need to load it from file
		private void UpdateModelDependent()
		{
			// The model's folder is looked up by its name (Item1), while the data inside the file
			// is looked up by its number (Item2).
			var sPath = AnalysisLink.GetAnalysisModelFolder(SelectedModel.Value.Item1);

			var data = new StruXMLData();
			// The stored standard is adopted only when the file loads and holds data for this
			// model; otherwise the current selection is kept.
			if (data.Load(sPath) && data.GetData(SelectedModel.Value.Item2) != null)
			{
				var standard = (Standard)data.StandardID;
				if (standard != null && SelectedStandard.Value != standard)
				{
					SelectedStandard.Value = standard;
					Log.WarningMessage(Properties.Resources.StandardUpdated);
				}
			}
		}

		/// <summary>
		/// Same enable states as CloseMode; only the button label and the mode value differ, which
		/// changes what MainButtonClick does.
		/// </summary>
		private void InputMode()
        {
			standardSelectionControl.IsEnabled = true;
			tabControl.IsEnabled = true;
			cancelButton.IsEnabled = true;
			mainButton.Content = Properties.Resources.ExportText;

			Progress.Value = 0;
			mode = Mode.InputMode;
        }

		/// <summary>
		/// Disables input and the cancel button, and turns the main button into Stop, which routes
		/// to CancelTask.
		/// </summary>
		private void ProcessMode()
		{
			standardSelectionControl.IsEnabled = false;
			tabControl.IsEnabled = false;
			cancelButton.IsEnabled = false;
			mainButton.Content = Properties.Resources.StopText;

			Progress.Value = 0;
			mode = Mode.ProcessMode;
		}

		private void CloseMode()
		{
			standardSelectionControl.IsEnabled = true;
			tabControl.IsEnabled = true;
			cancelButton.IsEnabled = true;
			mainButton.Content = Properties.Resources.CloseText;

			Progress.Value = 0;
			mode = Mode.CloseMode;
		}

		/// <summary>
		/// Closing is refused while a background task runs (ProcessMode); otherwise the settings
		/// are saved before the window closes.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			
			if (mode != Mode.InputMode && mode != Mode.CloseMode)
				e.Cancel = true;
			else
			{
				settings.Save();
			}
			

			base.OnClosing(e);
		}
		
		/// <summary>
		/// The modal code selection dialog may change SelectedStandard.Value, which is then
		/// recorded in the settings. This assumes the value is not null afterward.
		/// </summary>
		private void MainWindowLoaded(object sender, RoutedEventArgs e)
		{			
			new SelectCodeWindow(Standards, SelectedStandard) { Owner = this }.ShowDialog();

			settings.SelectedStandard = SelectedStandard.Value.IDString;
		}
		
		private void BrowseClick(object sender, RoutedEventArgs e)
		{
			// Starts from the current path so the dialog opens on the suggested file name.
			var saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.Filter = $"{Properties.Resources.FileFilterDescription} ({fileExtension})|*{fileExtension}";
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.FileName = FilePath.Value;

			var dialogResult = saveFileDialog.ShowDialog();

			if (dialogResult != System.Windows.Forms.DialogResult.OK)
				return;

			FilePath.Value = saveFileDialog.FileName;

			// If the user selctes a filepath we will not alter it anymore
			userFilePath = true;
		}
		
		private void CancelButtonClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The same button does three things depending on mode: start an export, stop a running
		/// task, or close the window.
		/// </summary>
		private void MainButtonClick(object sender, RoutedEventArgs e)
		{
			switch (mode)
			{
				case Mode.InputMode:
					{
						// The maps and the chosen standard are saved before the export starts, so
						// they persist even if the export fails or is stopped.
						var materialMap = matControl.SaveMap();
						var materialDb = matControl.MaterialDb;
						var sectionMap = secControl.SaveMap();
						var sectionDb = secControl.SectionDb;
						settings.SelectedStandard = SelectedStandard.Value.IDString;
						settings.Save();

						ExportModel(materialMap, sectionMap, materialDb, sectionDb);
					}
					break;
				case Mode.ProcessMode:
					CancelTask();
					break;
				case Mode.CloseMode:
					Close();
					break;
			}
		}
		
		private void GetMaterialsAndSections()
		{
			teklaModelMaterials.Clear();
			teklaModelSections.Clear();

			// A new token source is made for every run. The helpers give its token to the work,
			// which stops at its next check once it is cancelled.
			taskTokenSource = new CancellationTokenSource();

			// The task is created without starting it, so its continuation can be attached before
			// any work runs.
			var task = new Task<object[]>(() => 
				{
					var materials = TeklaHelpers.GetMaterials();
					var sections = TeklaHelpers.GetSections();
					return new object[] {materials, sections};					
				});
			// The continuation runs off the UI thread, which is why
			// GetMaterialsAndSectionsFinished dispatches back.
			task.ContinueWith(GetMaterialsAndSectionsFinished);

			Log.Message("{0}: {1}", SelectedModel.Value.Item1, Properties.Resources.CollectingMatSec);

			// Controls are locked before the task starts, so the user cannot change the model
			// while the lists are being read.
			ProcessMode();
			task.Start();
		}

		/// <summary>
		/// A cancel takes priority over a fault or a result, so a cancelled run never replaces the
		/// lists. Every branch ends in InputMode.
		/// </summary>
		private void GetMaterialsAndSectionsFinished(Task<object[]> prevTask)
    	{
			Dispatcher.BeginInvoke((Action)(() =>
            {
				if(taskTokenSource.Token.IsCancellationRequested)
				{
					Log.WarningMessage(Properties.Resources.Cancelled);
				}
				else if(prevTask.IsFaulted)
				{
					Log.ErrorMessage(prevTask.Exception.GetBaseException().Message);
				}
				else
				{
					// The results are read with "as", so a result that is not a List<string>
					// becomes null here.
					teklaModelMaterials = prevTask.Result[0] as List<string>;
					teklaModelSections = prevTask.Result[1] as List<string>;

					Log.CompletedMessage("{0}: {1}", SelectedModel.Value.Item1, Properties.Resources.MatSecCollected);

					matControl.Setup(SelectedStandard.Value, teklaModelMaterials);
					secControl.Setup(teklaModelSections);					
				}
				InputMode();
            }));
		}

		/// <summary>
		/// result is a captured local: the task writes it, and the continuation reads it after the
		/// task ends. If ExportModel throws, the value stays false.
		/// </summary>
		private void ExportModel(MaterialMap matMap, SectionMap secMap, StruXML.net.database matDb, StruXML.net.database secDb)
		{
			taskTokenSource = new CancellationTokenSource();
			bool result = false;
			
			var task = new Task(() => 
				{
					result = TeklaHelpers.ExportModel(matMap, secMap, matDb, secDb);
				});
			// The continuation also runs when the task faults, so a crash is reported as a failed
			// or cancelled export.
			task.ContinueWith(t => ExportModelFinished(result));
		
			Log.Message("{0}: {1}", SelectedModel.Value.Item1, Properties.Resources.ExportStarted);

			ProcessMode();
			task.Start();
		}

		private void ExportModelFinished(bool result)
		{
			// The log and mode changes are queued to the UI thread because the continuation runs
			// on a pool thread.
			Dispatcher.BeginInvoke((Action)(() =>
            {
				// An export stopped by a cancel goes back to InputMode, so the user can try again. A
				// finished or failed export moves to CloseMode; one that wrote its file is finished
				// even when Stop came after its last cancel check.
				if(!result && taskTokenSource.Token.IsCancellationRequested)
				{
					Log.WarningMessage(Properties.Resources.Cancelled);
					this.InputMode();
					return;
				}

				if(result)
				{
					Log.CompletedMessage(Properties.Resources.ExportFinished);
				}
				else
				{
					Log.ErrorMessage(Properties.Resources.ExportFailed);					
				} 				
				
				CloseMode();
            }));
		}

		/// <summary>
		/// Queues Events.Report on the window's dispatcher, so the report runs on the UI thread no
		/// matter which thread calls it.
		/// </summary>
		private void ShowEvent(Guid evn, params object[] prms)
		{
			Dispatcher.BeginInvoke((Action)(() =>
            {
				Events.Report(Log, evn, prms);
            }));
		}

		// Cancelation commands
		private void CancelTask()
		{
			// Only reachable from MainButtonClick in ProcessMode, after a run has created the
			// source.
			taskTokenSource.Cancel();
		}

		private void DEBUGButtonClick(object sender, RoutedEventArgs e)
		{
		}

		// Auto-scroll in log view
		private void LogItemsChanged(object sender, NotifyCollectionChangedEventArgs args)
		{
			// Only additions scroll, keeping the newest entry in view; removals and resets leave
			// the position unchanged.
			if(args.Action == NotifyCollectionChangedAction.Add)
				logDataGrid.ScrollIntoView(logDataGrid.Items[logDataGrid.Items.Count - 1]);
		}

		private void AboutButtonClick(object sender, RoutedEventArgs e)
		{
			var aboutWindow = new AboutWindow(this);
			aboutWindow.ShowDialog();
		}

		private void ManualButtonClick(object sender, RoutedEventArgs e)
		{
			System.Diagnostics.Process.Start(manualLocation);
		}

		/// <summary>
		/// Copies the GUID of the log row under the context menu. The row must be a
		/// ProcessingObject LogEntry that has a GUID string; otherwise a message box is shown.
		/// </summary>
		private void miCopyGuid_Click(object sender, RoutedEventArgs e)
		{
			if (sender == null) return;

			var entry = ((sender as MenuItem).Parent as System.Windows.Controls.ContextMenu).PlacementTarget as System.Windows.Controls.DataGrid;
			if (!(entry.CurrentItem is LogEntry) || (entry.CurrentItem as LogEntry).ObjectGuidString == null || (entry.CurrentItem as LogEntry).MessageType != Log.MessageType.ProcessingObject)
			{
				System.Windows.Forms.MessageBox.Show("This item not contains any guid!", "Guid missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				return;
			}
			// The menu item named miCopyGuidForTekla adds an "ID" prefix, so a GUID string "abc"
			// is copied as "IDabc"; any other item copies "abc" as is.
			System.Windows.Clipboard.SetDataObject((e.Source as FrameworkElement).Name.Equals("miCopyGuidForTekla") ? $"ID{(entry.CurrentItem as LogEntry).ObjectGuidString}" : (entry.CurrentItem as LogEntry).ObjectGuidString);
		}
		
		/// <summary>
		/// Copies nothing to a local, so the null check and the call read the event field
		/// separately.
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
