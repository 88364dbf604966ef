/*
 * Drives a WPF window that compares two settings files and shows their differing parameters in two
 * ways: as a selectable tree, and as a grid that can be paged, filtered and searched. Once both
 * paths are picked, comparison is enabled. The compare handler chooses one of four file-match
 * services by file extension, and a PrepareViewDataFromFileService overload for each service's
 * model types turns the returned groups into GroupNode, SectionNode and LeafNode objects under one
 * RootNode, then reorders them. UpdatedNodeCollection gathers NodeData rows from the selected
 * nodes into NodeDataCollection, and PreparePagingBasedOnFilter copies one filtered page into
 * NodeDataCollectionBounded. Paging and enable state are recomputed inside property setters, so
 * assigning those properties has side effects. Export temporarily inserts two header rows, writes
 * the filtered rows in the chosen format, then removes the header rows again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FileHandlerService.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using SettingsComparator.Helper;
using SettingsComparator.Interfaces;
using SettingsComparator.Models;
using SettingsComparator.Models.Interface;
using SettingsComparator.Properties;
using TLS = FileHandlerService.Service.FileMatchService;
using BRISAREN = DravaDex.Service.FileMatchService;
using BELLEVO = QuadeVo.Service.FileMatchService;
using CYTERA = AlveTro.Service.FileMatchService;

namespace SettingsComparator.ViewModels
{
    /// <summary>
    /// Every bindable property below goes through the toolkit's SetProperty, which stores the value
    /// and raises PropertyChanged only when it differs. Several setters then run paging or reset
    /// logic without checking whether anything changed, so assigning an unchanged value can still
    /// repaginate the grid.
    /// </summary>
    public class SettingsComparatorViewModel : ObservableRecipient
    {
        //Private & Const Values
        private const string General = "general";
        /// <summary>
        /// These three labels are matched case-insensitively after a prefix such as IDENTIFICATION:
        /// or Identification:Relay: to pick out the header rows. After the prefix is stripped they
        /// are compared exactly as switch cases, so their spelling must match the row names built
        /// from the file data.
        /// </summary>
        private const string FileName = "File Name";
        private const string SettingVersion = "Setting Version";
        private const string SerialNumber = "Serial Number";
        /// <summary>
        /// GetGroupLevelNodeFromElementTree looks this up case-insensitively, so it finds a group
        /// named Identification. SetFileHeader also upper-cases it to build the names of the three
        /// header rows, e.g. IDENTIFICATION:SERIAL NUMBER.
        /// </summary>
        private const string Id = "IDENTIFICATION";
        /// <summary>
        /// Groups whose upper-cased name equals CH_GRP or ELEMENT are dropped while the tree is
        /// built. The comparison is against ToUpper of the group name, so these two values must
        /// stay upper case.
        /// </summary>
        private const string ChannelGroup = "CH_GRP";
        private const string Element = "ELEMENT";
        /// <summary>
        /// Name of the group node that, in the overload taking FileHandlerService models, collects
        /// every remaining non-general group as a section. The reorder pass also uses it to find
        /// the group whose ANALOG INPUTS and EXTERNAL INPUTS sections it arranges.
        /// </summary>
        private const string Channels = "Channels";
        /// <summary>
        /// Page-size choice meaning one page holds every row. Wherever the page size is computed,
        /// this becomes NodeDataCollection.Count, which is zero when nothing is selected.
        /// </summary>
        private const string All = "All";
        /// <summary>
        /// Prefixes joined to the header file names to label the two value columns in exports; e.g.
        /// File1- plus a File1Name of unitA gives File1-unitA.
        /// </summary>
        private const string FileOne = "File1-";
        private const string FileTwo = "File2-";
        /// <summary>
        /// Group names starting with DNP or CLASS, compared case-insensitively, all land as
        /// sections under the single DNP Configuration group.
        /// </summary>
        private const string TypeDnp = "DNP";
        private const string TypeClass = "CLASS";
        private const string TypePmu = "PMU";
        private const string TypeCdr = "CDR";
        /// <summary>
        /// These are compared with ToUpper of section names, so both must stay upper case. The
        /// reorder pass places the EXTERNAL INPUTS section directly after ANALOG INPUTS.
        /// </summary>
        private const string TypeAnalogInputs = "ANALOG INPUTS";
        private const string TypeExternalInputs = "EXTERNAL INPUTS";
        /// <summary>
        /// Mixed-case names are safe in the prefix tests because both sides are upper-cased there.
        /// They also serve as the names given to the created group nodes and as entries in the
        /// reorder lists.
        /// </summary>
        private const string TypeMeterGroups = "Meter Groups";
        private const string TypeIdentification = "Identification";
        private const string DnpConfiguration = "DNP Configuration";
        /// <summary>
        /// Supplies the file open and save dialogs and the progress window. It is resolved from
        /// App.Services in the constructor and used by import and export.
        /// </summary>
        private readonly IViewViewModelAssociation _viewModelAssociation;
        /// <summary>
        /// The page size is kept as text because the selector offers both numbers and All. It
        /// starts at 20, in step with _selectedRecord, and the paging code parses this string each
        /// time rather than reading _selectedRecord.
        /// </summary>
        private string _selectedRecordBounded = "20";
        private int _selectedRecord = 20;
        private string _file1Path;
        private string _file2Path;
        /// <summary>
        /// Holds at most one RootNode: a root is added only when the collection is empty, and
        /// ResetRootNode clears it. Much of the class indexes it with [0].
        /// </summary>
        private ObservableCollection<RootNode> _elementTreeStructure;
        /// <summary>
        /// Every row from the currently selected tree nodes, trimmed to the matching rows while a
        /// search pattern is active. It is the source for the counters, paging and export.
        /// </summary>
        private ObservableCollection<NodeData> _nodeDataCollection;
        /// <summary>
        /// Only the rows of the current page after filtering. It is cleared and refilled in place,
        /// so the grid stays bound to the same instance.
        /// </summary>
        private ObservableCollection<NodeData> _nodeDataCollectionBounded;
        private int _numberOfPages;
        /// <summary>
        /// One-based page number. The CurrentPage setter rejects any value above NumberOfPages.
        /// </summary>
        private int _currentPage = 1;
        private bool _isPreviousEnabled;
        private bool _isNextEnabled;
        private string _searchPatternEntered;
        /// <summary>
        /// Rebuilt from SearchPatternEntered at the start of every search pass, so each pass
        /// replaces it before use.
        /// </summary>
        private Regex _argsPattern;
        private bool _isFilterEnabled;
        private bool _isSearchEnabled;
        private bool _isSelectDeselectEnabled;
        private bool _isPagingEnabled;
        private bool _isExportEnabled;
        private bool _isCompareEnabled;
        private bool _isBusy;
        /// <summary>
        /// Result of the last export writer. It is set inside the dispatcher lambdas and read in
        /// SaveNodeDetails' finally block to choose the success or failure header.
        /// </summary>
        private bool _status;
        private DataHeader _dataHeader;
        /// <summary>
        /// Default grid filter. Each new comparison sets it back to NonIdentical through
        /// InitializeElementTreeStructureWithRootNode.
        /// </summary>
        private FilterBy _gridFilterSelectedValue = FilterBy.NonIdentical;
        private bool _isFirstEnabled;
        private bool _isLastEnabled;
        private bool _isCurrentPageEnabled;
        /// <summary>
        /// Set once EditNodeDataCollectionBeforeExport has inserted the setting-version and
        /// serial-number rows, so EditNodeDataCollectionAfterExport searches for them only after
        /// that has happened.
        /// </summary>
        private bool _isNodeCollectionEditedForExport;
        private FilterBySummary _filterBySummary;

        //Public Values

        public static SettingsComparatorViewModel Instance =>
            App.Services.GetRequiredService<SettingsComparatorViewModel>();

        /// <summary>
        /// Order matters here. FilterBySummary must be assigned before
        /// ResetNonIdenticalGridCategories writes its counters, and the three collections must
        /// exist before UpdateRecordCount, which reads NodeDataCollection and refills
        /// NodeDataCollectionBounded. SearchPatternEntered is still null at that point, so no
        /// search runs.
        /// </summary>
        public SettingsComparatorViewModel()
        {
            _viewModelAssociation = App.Services.GetRequiredService<IViewViewModelAssociation>();
            FilterBySummary = App.Services.GetRequiredService<FilterBySummary>();
            // Command Handlers 
            ImportFile1Command = new AsyncRelayCommand(OnImportFile1CommandHandler);
            ImportFile2Command = new AsyncRelayCommand(OnImportFile2CommandHandler);
            CompareCommand = new AsyncRelayCommand(OnCompareCommandHandler);
            PreviousCommand = new AsyncRelayCommand(OnPreviousCommandHandler);
            NextCommand = new AsyncRelayCommand(OnNextCommandHandler);
            FirstPageCommand = new AsyncRelayCommand(OnFirstPageCommandHandler);
            LastPageCommand = new AsyncRelayCommand(OnLastPageCommandHandler);
            SearchCommand = new AsyncRelayCommand(OnSearchCommandHandler);
            ExportCommand = new AsyncRelayCommand(OnExportCommandHandler);
            // These two commands receive the page TextBox itself as their parameter and read or
            // rewrite its Text directly.
            CurrentPageLostFocusCommand = new AsyncRelayCommand<object>(OnCurrentPageLostFocusCommandHandler);
            NotifyFocusedReceivedTextBoxCommand =
                new AsyncRelayCommand<object>(OnNotifyFocusedReceivedTextBoxCommandHandler);
            SelectedTreeViewItemClickedCommand =
                new AsyncRelayCommand<object>(OnSelectedTreeViewItemClickedCommandHandler);

            // Initialize Values
            ElementTreeStructure = new ObservableCollection<RootNode>();
            NodeDataCollection = new ObservableCollection<NodeData>();
            NodeDataCollectionBounded = new ObservableCollection<NodeData>();
            // With the collection empty, the count is 0 and Math.Ceiling(0 / 20) is 0.
            // UpdatePagingDetails raises that to one page and sets CurrentPage to 1.
            UpdateRecordCount();
            // Created after the paging setup above, which never touches DataHeader. ResetRootNode
            // and the header readers need it to be non-null.
            DataHeader = new DataHeader();
            ResetNonIdenticalGridCategories();
        }

        public DataHeader DataHeader
        {
            get => _dataHeader;
            set => SetProperty(ref _dataHeader, value);
        }

        /// <summary>
        /// Changing the path discards the whole comparison: ResetRootNode runs while the old value
        /// is still stored, clearing the tree, rows, header and counters before the new path is
        /// kept. Compare stays enabled only while both paths are non-empty.
        /// </summary>
        public string File1Path
        {
            get => _file1Path;
            set
            {
                if (_file1Path != value)
                {
                    ResetRootNode();
                }

                // The enable check below reads both properties, so it must come after the store.
                SetProperty(ref _file1Path, value);
                if (!string.IsNullOrEmpty(File1Path) && !string.IsNullOrEmpty(File2Path))
                {
                    IsCompareEnabled = true;
                }
                else
                {
                    IsCompareEnabled = false;
                }
            }
        }

        /// <summary>
        /// Mirrors File1Path: a new second path also clears the previous comparison before the
        /// compare button is re-evaluated.
        /// </summary>
        public string File2Path
        {
            get => _file2Path;
            set
            {
                if (_file2Path != value)
                {
                    ResetRootNode();
                }

                SetProperty(ref _file2Path, value);
                if (!string.IsNullOrEmpty(File1Path) && !string.IsNullOrEmpty(File2Path))
                {
                    IsCompareEnabled = true;
                }
                else
                {
                    IsCompareEnabled = false;
                }
            }
        }

        /// <summary>
        /// Typing a pattern does not filter anything by itself. The pattern is applied by the
        /// search command and again on every page change. Setting it to the empty string rebuilds
        /// NodeDataCollection from the tree and repaginates; this is how ResetRootNode and each new
        /// comparison drop an old search.
        /// </summary>
        public string SearchPatternEntered
        {
            get => _searchPatternEntered;
            set
            {
                SetProperty(ref _searchPatternEntered, value);
                // Only the empty string triggers the rebuild, and it does so even when the value
                // was already empty. Null leaves the collections untouched.
                if (value == "")
                {
                    UpdatedNodeCollection(true);
                }
            }
        }

        public ObservableCollection<RootNode> ElementTreeStructure
        {
            get => _elementTreeStructure;
            set => SetProperty(ref _elementTreeStructure, value);
        }

        public ObservableCollection<NodeData> NodeDataCollection
        {
            get => _nodeDataCollection;
            set => SetProperty(ref _nodeDataCollection, value);
        }

        public ObservableCollection<NodeData> NodeDataCollectionBounded
        {
            get => _nodeDataCollectionBounded;
            set => SetProperty(ref _nodeDataCollectionBounded, value);
        }

        /// <summary>
        /// Any assignment, whether the value changed or not, recomputes the page count for the
        /// filter and returns to page 1.
        /// </summary>
        public FilterBy GridFilterSelectedValue
        {
            get => _gridFilterSelectedValue;
            set
            {
                SetProperty(ref _gridFilterSelectedValue, value);
                UpdateRecordCount();
            }
        }

        /// <summary>
        /// Holds either All or a number as text, and int.Parse throws on any other text. Assigning
        /// it pushes the resulting size into SelectedRecord, whose setter repaginates; e.g. 50
        /// makes SelectedRecord 50 and rebuilds pages of 50 rows.
        /// </summary>
        public string SelectedRecordBounded
        {
            get => _selectedRecordBounded;
            set
            {
                SetProperty(ref _selectedRecordBounded, value);
                SelectedRecord = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
            }
        }

        /// <summary>
        /// The paging code computes the size from SelectedRecordBounded itself, so this value
        /// matters mainly because its setter calls UpdateRecordCount.
        /// </summary>
        public int SelectedRecord
        {
            get => _selectedRecord;
            set
            {
                SetProperty(ref _selectedRecord, value);
                UpdateRecordCount();
            }
        }

        /// <summary>
        /// Values above NumberOfPages are ignored without notice, and an accepted page loads its
        /// rows at once. With a page size of 20, page 3 skips (3 - 1) * 20 = 40 filtered rows and
        /// shows rows 41 to 60.
        /// </summary>
        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                if (value <= NumberOfPages)
                {
                    SetProperty(ref _currentPage, value);
                    // Under All the size is the row count, which gives exactly one page, so the
                    // skip computed here is always 0.
                    int skip = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
                    int skipRecord = (CurrentPage - 1) * skip;
                    PreparePagingValues(skipRecord);
                    UpdateEnableState();
                }
            }
        }

        /// <summary>
        /// Each change refreshes the first, previous, next and last button states against the
        /// current page.
        /// </summary>
        public int NumberOfPages
        {
            get => _numberOfPages;
            set
            {
                SetProperty(ref _numberOfPages, value);
                UpdateEnableState();
            }
        }

        /// <summary>
        /// Driven by the File1Path and File2Path setters; it is true only while both paths are
        /// non-empty.
        /// </summary>
        public bool IsCompareEnabled
        {
            get => _isCompareEnabled;
            set => SetProperty(ref _isCompareEnabled, value);
        }

        /// <summary>
        /// Set together with IsPagingEnabled by UpdateEnableStateBasedOnSearch, which
        /// UpdateViewWithCollection calls with true after each refresh of the view.
        /// </summary>
        public bool IsFilterEnabled
        {
            get => _isFilterEnabled;
            set
            {
                SetProperty(ref _isFilterEnabled, value);
            }
        }

        /// <summary>
        /// True after a comparison only when the root holds at least one group node.
        /// </summary>
        public bool IsSearchEnabled
        {
            get => _isSearchEnabled;
            set => SetProperty(ref _isSearchEnabled, value);
        }

        /// <summary>
        /// Set together with IsSelectDeselectEnabled and IsCurrentPageEnabled in
        /// UpdateEnableStateBasedOnNodeDataBindings. All three are true only while the current page
        /// shows at least one row.
        /// </summary>
        public bool IsExportEnabled
        {
            get => _isExportEnabled;
            set => SetProperty(ref _isExportEnabled, value);
        }

        public bool IsPagingEnabled
        {
            get => _isPagingEnabled;
            set => SetProperty(ref _isPagingEnabled, value);
        }

        public bool IsSelectDeselectEnabled
        {
            get => _isSelectDeselectEnabled;
            set => SetProperty(ref _isSelectDeselectEnabled, value);
        }

        /// <summary>
        /// UpdateEnableState computes all four navigation flags from CurrentPage and NumberOfPages;
        /// e.g. page 1 of 3 disables first and previous and enables next and last.
        /// </summary>
        public bool IsPreviousEnabled
        {
            get => _isPreviousEnabled;
            set => SetProperty(ref _isPreviousEnabled, value);
        }

        public bool IsFirstEnabled
        {
            get => _isFirstEnabled;
            set => SetProperty(ref _isFirstEnabled, value);
        }

        public bool IsLastEnabled
        {
            get => _isLastEnabled;
            set => SetProperty(ref _isLastEnabled, value);
        }

        public bool IsNextEnabled
        {
            get => _isNextEnabled;
            set => SetProperty(ref _isNextEnabled, value);
        }

        /// <summary>
        /// Raised around tree rebuilds, paging and export so the view can show a busy state. Nested
        /// methods raise and lower it on their own.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public bool IsCurrentPageEnabled
        {
            get => _isCurrentPageEnabled;
            set => SetProperty(ref _isCurrentPageEnabled, value);
        }
        
        /// <summary>
        /// Holds the count for each difference category. It is resolved from App.Services and
        /// rewritten by UpdateGridNonIdenticalValues and ResetNonIdenticalGridCategories.
        /// </summary>
        public FilterBySummary FilterBySummary
        {
            get => _filterBySummary;
            set => SetProperty(ref _filterBySummary, value);
        }

        /// <summary>
        /// Created on the first export by GetImportDialogInstance and reused afterwards.
        /// SaveNodeDetails runs its closing sequence only when this is non-null.
        /// </summary>
        private ProgressWindowViewModel ProgressWindowViewmodel { get; set; }
        public IAsyncRelayCommand ImportFile1Command { get; set; }
        public IAsyncRelayCommand ImportFile2Command { get; set; }
        public IAsyncRelayCommand CompareCommand { get; set; }
        public IAsyncRelayCommand SelectAllCommand { get; set; }
        public IAsyncRelayCommand DeSelectAllCommand { get; set; }
        public IAsyncRelayCommand PreviousCommand { get; set; }
        public IAsyncRelayCommand NextCommand { get; set; }
        public IAsyncRelayCommand SearchCommand { get; set; }
        public IAsyncRelayCommand ExportCommand { get; set; }
        public IAsyncRelayCommand FirstPageCommand { get; set; }
        public IAsyncRelayCommand LastPageCommand { get; set; }
        public IAsyncRelayCommand NotifyFocusedReceivedTextBoxCommand { get; }
        public IAsyncRelayCommand CurrentPageLostFocusCommand { get; }
        public IAsyncRelayCommand SelectedTreeViewItemClickedCommand { get; set; }

        /// <summary>
        /// To handle selected item in treeview list oject based on mouse press
        /// </summary>
        /// <param name="commandParam"></param>
        /// <returns></returns>
        private async Task OnSelectedTreeViewItemClickedCommandHandler(object commandParam)
        {
            // Task.Run only moves to a pool thread that then blocks on Dispatcher.Invoke, so all
            // of the work still runs on the UI thread, where WPF controls and the bound observable
            // collections must be changed. The other command handlers use the same pattern.
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        IsBusy = true;
                        if (commandParam is INodeBase inodeBase)
                        {
                            if (inodeBase is not null)
                            {
                                // Cycles the check state. Null (the mixed state) and false both
                                // become true, and true becomes false, so the first click fully
                                // selects a partly selected node.
                                inodeBase.IsSelected = inodeBase.IsSelected is null
                                    ? true
                                    : inodeBase.IsSelected is true
                                        ? false
                                        : true;
                            }
                        }

                        // Regathers rows from every selected group, section and leaf, recounts the
                        // categories and returns the grid to page 1.
                        UpdatedNodeCollection(true);
                    }
                    finally
                    {
                        IsBusy = false;
                    }
                });
            });
        }

        /// <summary>
        /// To focus the current page received textbox control
        /// </summary>
        /// <param name="commandParam"> Object of type Textbox control </param>
        /// <returns></returns>
        private async Task OnNotifyFocusedReceivedTextBoxCommandHandler(object commandParam)
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (commandParam is TextBox textBox)
                    {
                        // Moves keyboard focus to the first focusable element, taking it off the
                        // page box, and then applies the typed page number.
                        textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
                        // A failed parse leaves currentPage at 0, which fails the range test
                        // anyway. For example, typing 7 when there are 5 pages, or typing abc,
                        // puts the current page number back into the box.
                        var result = int.TryParse(textBox.Text, out int currentPage);
                        if (currentPage <= NumberOfPages && currentPage >= 1 && result)
                        {
                            // The setter loads the requested page and refreshes the navigation
                            // buttons.
                            CurrentPage = currentPage;
                        }
                        else
                        {
                            textBox.Text = CurrentPage.ToString();
                        }
                    }
                });
            });
        }

        /// <summary>
        /// To handle currentpage lost focus event in textbox control
        /// </summary>
        /// <param name="commandParam"> object type </param>
        /// <returns></returns>
        private async Task OnCurrentPageLostFocusCommandHandler(object commandParam)
        {
            // Applies the same rule as the Enter handler, accepting only 1 to NumberOfPages, but
            // without moving focus; it runs when the user leaves the page box.
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (commandParam is TextBox textBox)
                    {
                        // Only a number from 1 to NumberOfPages is applied; anything else puts
                        // the current page back into the box.
                        var result = int.TryParse(textBox.Text, out int currentPage);
                        if (result && currentPage <= NumberOfPages && currentPage >= 1)
                        {
                            CurrentPage = currentPage;
                        }
                        else
                        {
                            textBox.Text = CurrentPage.ToString();
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Import file 1 from the user interface
        /// </summary>
        /// <returns></returns>
        private async Task OnImportFile1CommandHandler()
        {
            // The file dialog has to open on the UI thread. An empty result, such as from a
            // failure caught in GetSelectedFilePath, leaves File1Path unchanged.
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    string filePath = GetSelectedFilePath();
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        // If the path differs, the setter clears the previous comparison, and it
                        // always re-evaluates whether Compare is enabled.
                        File1Path = filePath;
                    }
                });
            });
        }

        /// <summary>
        /// Import file 2 from the user interface.
        /// </summary>
        /// <returns></returns>
        private async Task OnImportFile2CommandHandler()
        {
            // Same flow as for file 1, storing the chosen path in File2Path.
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    string filePath = GetSelectedFilePath();
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        File2Path = filePath;
                    }
                });
            });
        }

        /// <summary>
        /// To handle compare button click events.
        /// </summary>
        /// <returns></returns>
        private async Task OnCompareCommandHandler()
        {
            // The method contains no await, so it runs synchronously to the end on the thread that
            // executes the command. The extension tests use Contains on the whole path and are
            // separate ifs. A pair whose extensions differ matches none of them, and nothing is
            // shown.
            try
            {
                IsBusy = true;
                //Compare Functionality.
                if (File1Path.Contains(".tls") && File2Path.Contains(".tls"))
                {
                    // The service aliased TLS is resolved for each comparison and returns the
                    // groups of parameter differences between the two files.
                    DeviceDataDifference deviceDataDifference =
                        App.Services.GetRequiredService<TLS>().FileCompare(File1Path, File2Path);

                    // A null or empty group list is treated as an unreadable file and reported
                    // with the invalid-file message.
                    if (deviceDataDifference.GroupDatas?.Count > 0)
                    {
                        // Creates the single root if it is absent and resets the filter and
                        // search. Those setter calls repaginate and regather rows from the tree as
                        // it still stands, before the next line clears its groups.
                        InitializeElementTreeStructureWithRootNode();
                        // Without this clear, a second comparison would append its groups after
                        // those of the first.
                        ElementTreeStructure?[0].GroupNodes?.Clear();
                        PrepareViewDataFromFileService(deviceDataDifference);
                        // The collection holds only the root prepared above, so this loop marks
                        // that one node as selected.
                        foreach (var item in ElementTreeStructure)
                        {
                            item.IsSelected = true;
                        }

                        // Must run before the rows are gathered. It copies the file name, serial
                        // number and setting version into DataHeader and removes those rows from
                        // the Identification group so they don't appear in the grid.
                        SetFileHeader();
                        UpdatedNodeCollection(true);
                        // Searching is enabled only when at least one group node was built.
                        IsSearchEnabled = ElementTreeStructure?[0].GroupNodes?.Count > 0;
                        // The filter was reset to FilterBy.NonIdentical above, so an empty first
                        // page is reported as identical files; otherwise the category counters are
                        // refreshed.
                        if (NodeDataCollectionBounded.Count == 0)
                        {
                            MessageBox.Show("File 1 and File 2 are identical");
                        }
                        else
                        {
                            UpdateGridNonIdenticalValues();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.SettingsComparator_InvalidFileWarning,
                            Resources.SettingsComparator_InvalidFile, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                // A .tps pair goes to the service aliased CYTERA, whose model types have their own
                // PrepareViewDataFromFileService overload. Its header rows sit in a Relay section
                // of the Identification group, which SetFileHeaderCYTERA reads.
                if (File1Path.Contains(".tps") && File2Path.Contains(".tps"))
                {
                    AlveTro.Models.DeviceDataDifference deviceDataDifference =
                        App.Services.GetRequiredService<CYTERA>().FileCompare(File1Path, File2Path);

                    if (deviceDataDifference.GroupDatas?.Count > 0)
                    {
                        InitializeElementTreeStructureWithRootNode();
                        ElementTreeStructure?[0].GroupNodes?.Clear();
                        PrepareViewDataFromFileService(deviceDataDifference);
                        foreach (var item in ElementTreeStructure)
                        {
                            item.IsSelected = true;
                        }

                        SetFileHeaderCYTERA();
                        UpdatedNodeCollection(true);
                        IsSearchEnabled = ElementTreeStructure?[0].GroupNodes?.Count > 0;
                        if (NodeDataCollectionBounded.Count == 0)
                        {
                            MessageBox.Show("File 1 and File 2 are identical");
                        }
                        else
                        {
                            UpdateGridNonIdenticalValues();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.SettingsComparator_InvalidFileWarning,
                            Resources.SettingsComparator_InvalidFile, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                // A .lps pair uses the BRISAREN service and the DravaDex overload, and reads its
                // header through SetFileHeaderCYTERA, like the .tps block.
                if (File1Path.Contains(".lps") && File2Path.Contains(".lps"))
                {
                    DravaDex.Models.DeviceDataDifference deviceDataDifference =
                        App.Services.GetRequiredService<BRISAREN>().FileCompare(File1Path, File2Path);

                    if (deviceDataDifference.GroupDatas?.Count > 0)
                    {
                        InitializeElementTreeStructureWithRootNode();
                        ElementTreeStructure?[0].GroupNodes?.Clear();
                        PrepareViewDataFromFileService(deviceDataDifference);
                        foreach (var item in ElementTreeStructure)
                        {
                            item.IsSelected = true;
                        }

                        SetFileHeaderCYTERA();
                        UpdatedNodeCollection(true);
                        IsSearchEnabled = ElementTreeStructure?[0].GroupNodes?.Count > 0;
                        if (NodeDataCollectionBounded.Count == 0)
                        {
                            MessageBox.Show("File 1 and File 2 are identical");
                        }
                        else
                        {
                            UpdateGridNonIdenticalValues();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.SettingsComparator_InvalidFileWarning,
                            Resources.SettingsComparator_InvalidFile, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                // A .sps pair uses the BELLEVO service and the QuadeVo overload; the rest of the
                // sequence matches the blocks above.
                if (File1Path.Contains(".sps") && File2Path.Contains(".sps"))
                {
                    QuadeVo.Models.DeviceDataDifference deviceDataDifference =
                        App.Services.GetRequiredService<BELLEVO>().FileCompare(File1Path, File2Path);

                    if (deviceDataDifference.GroupDatas?.Count > 0)
                    {
                        InitializeElementTreeStructureWithRootNode();
                        ElementTreeStructure?[0].GroupNodes?.Clear();
                        PrepareViewDataFromFileService(deviceDataDifference);
                        foreach (var item in ElementTreeStructure)
                        {
                            item.IsSelected = true;
                        }

                        SetFileHeaderCYTERA();
                        UpdatedNodeCollection(true);
                        IsSearchEnabled = ElementTreeStructure?[0].GroupNodes?.Count > 0;
                        if (NodeDataCollectionBounded.Count == 0)
                        {
                            MessageBox.Show("File 1 and File 2 are identical");
                        }
                        else
                        {
                            UpdateGridNonIdenticalValues();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.SettingsComparator_InvalidFileWarning,
                            Resources.SettingsComparator_InvalidFile, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from a file service, tree building or paging ends the comparison
                // with the invalid-file message, and the finally block still clears IsBusy.
                MessageBox.Show(Resources.SettingsComparator_InvalidFileWarning,
                    Resources.SettingsComparator_InvalidFile, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// To handle previous button click event.
        /// </summary>
        /// <returns></returns>
        private async Task OnPreviousCommandHandler()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        IsBusy = true;
                        int currentRecord = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
                        // Decrementing CurrentPage runs its setter, which loads the new page; the
                        // explicit PreparePagingValues call below loads the same rows again. For
                        // example, from page 3 with size 20, both use skip (2 - 1) * 20 = 20.
                        CurrentPage--;
                        var skipRecord = currentRecord * (CurrentPage - 1);
                        PreparePagingValues(skipRecord);
                        UpdateEnableState();
                    }
                    finally
                    {
                        IsBusy = false;
                    }
                });
            });
        }

        /// <summary>
        /// To handle next button click event.
        /// </summary>
        /// <returns></returns>
        private async Task OnNextCommandHandler()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        IsBusy = true;
                        int currentRecord = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
                        int skipRecord;
                        // The skip is taken from the page before the increment. From page 2 with
                        // size 20 it is 2 * 20 = 40, the first row of page 3, and the setter run
                        // by the increment then loads the same skip, (3 - 1) * 20.
                        skipRecord = CurrentPage * currentRecord;
                        PreparePagingValues(skipRecord);
                        CurrentPage++;
                        UpdateEnableState();
                    }
                    finally
                    {
                        IsBusy = false;
                    }
                });
            });
        }

        /// <summary>
        /// To handle first page click event.
        /// </summary>
        /// <returns></returns>
        private async Task OnFirstPageCommandHandler()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    int skip = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
                    // Page 1 always means skip 0. The setter has already loaded it before the
                    // explicit call.
                    CurrentPage = 1;
                    int skipRecord = (skip * (CurrentPage - 1));
                    PreparePagingValues(skipRecord);
                    UpdateEnableState();
                });
            });
        }

        /// <summary>
        /// To handle last page click event.
        /// </summary>
        /// <returns></returns>
        private async Task OnLastPageCommandHandler()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    int take = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
                    // Skips every full page before the last one. For example, 45 rows at size 20
                    // make 3 pages, so the skip is 2 * 20 = 40 and 5 rows are shown.
                    var skipRecord = take * (NumberOfPages - 1);
                    CurrentPage = NumberOfPages;
                    PreparePagingValues(skipRecord);
                    UpdateEnableState();
                });
            });
        }

        /// <summary>
        /// To handle search button click event.
        /// </summary>
        /// <returns></returns>
        private async Task OnSearchCommandHandler()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    IsBusy = true;
                    // With a non-empty pattern, this rebuilds NodeDataCollection from the selected
                    // nodes, drops rows that don't match, loads the first page and returns how
                    // many rows pass the grid filter.
                    var totalRecord = PreparePagingValues();
                    int take = SelectedRecordBounded == All ? NodeDataCollection.Count : int.Parse(SelectedRecordBounded);
                    // Pages are rounded up: 45 matches at size 20 give Math.Ceiling(2.25) = 3.
                    // Under All with no matching rows, the division is 0 / 0, which is NaN, and
                    // its conversion to int is not a positive number.
                    NumberOfPages = (int)Math.Ceiling((double)totalRecord / take);
                    // Any zero or negative count becomes one page, so the CurrentPage = 1
                    // assignment is accepted by its setter.
                    NumberOfPages = NumberOfPages == 0 || NumberOfPages < 0 ? 1 : NumberOfPages;
                    CurrentPage = 1;
                    IsBusy = false;
                });
            });
        }

        /// <summary>
        /// To handle export button click event.
        /// </summary>
        /// <returns></returns>
        private async Task OnExportCommandHandler()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // SaveNodeDetails is async void. The command completes at its first pending
                    // await, before the progress window has closed, and exceptions escaping it
                    // cannot reach this handler.
                    SaveNodeDetails();
                });
            });
        }

        /// <summary>
        /// To update UI widget for non different categories & reset counters.
        /// </summary>
        private void UpdateGridNonIdenticalValues()
        {
            // Zeroes the counters first, so they stay at 0 when there are no rows. Otherwise each
            // category is counted over every gathered row, not just the current page.
            ResetNonIdenticalGridCategories();
            if (NodeDataCollection.Count > 0)
            {
                // Each category makes its own pass over a list copy. When called from
                // UpdatedNodeCollection, this runs before SearchParamNameBasedOnPattern trims the
                // rows, so the counts cover all selected rows regardless of the search.
                FilterBySummary.Changed = NodeDataCollection.ToList().GetFIlteredData(FilterBy.Changed).Count();
                FilterBySummary.Removed = NodeDataCollection.ToList().GetFIlteredData(FilterBy.Removed).Count();
                FilterBySummary.Added = NodeDataCollection.ToList().GetFIlteredData(FilterBy.Added).Count();
                FilterBySummary.Invalid = NodeDataCollection.ToList().GetFIlteredData(FilterBy.Invalid).Count();
            }
        }

        /// <summary>
        /// To initialise root node for Tree View
        /// </summary>
        private void InitializeElementTreeStructureWithRootNode()
        {
            // Adds the single root only when the collection is empty, so repeated comparisons
            // reuse the same root object.
            if (ElementTreeStructure is not null && ElementTreeStructure.Count == 0)
            {
                ElementTreeStructure.Add(new RootNode(Resources.SettingsComparator_SettingsMenuTree));
            }

            // The root starts unselected; OnCompareCommandHandler marks it selected once the
            // groups are built.
            ElementTreeStructure[0].IsSelected = false;
            // Both assignments run setters: the filter setter repaginates, and the empty search
            // pattern regathers rows from the tree.
            GridFilterSelectedValue = FilterBy.NonIdentical;
            SearchPatternEntered = "";
        }

        /// <summary>
        /// To reset node collection values.
        /// </summary>
        private void ResetRootNode()
        {
            // Called from the path setters when a file changes. The collections are cleared in
            // place rather than replaced, so bindings keep their instances; DataHeader must
            // already exist.
            ElementTreeStructure?.Clear();
            NodeDataCollection?.Clear();
            NodeDataCollectionBounded?.Clear();
            DataHeader.ResetValues();
            // The empty pattern triggers UpdatedNodeCollection(true) on the now empty tree. That
            // resets paging to a single empty page and turns off the row-dependent enable flags.
            SearchPatternEntered = "";
            ResetNonIdenticalGridCategories();
        }

        /// <summary>
        /// To reset counters.
        /// </summary>
        private void ResetNonIdenticalGridCategories()
        {
            FilterBySummary.Changed = 0;
            FilterBySummary.Added = 0;
            FilterBySummary.Removed = 0;
            FilterBySummary.Invalid = 0;
        }

        /// <summary>
        /// To prepare page values based on search patern.
        /// </summary>
        /// <param name="skipRecord"></param>
        /// <returns></returns>
        private int PreparePagingValues(int skipRecord = 0)
        {
            // A non-empty pattern means the rows must be regathered from the tree and trimmed
            // before paging, so every page change during a search repeats the whole search.
            if (SearchPatternEntered is not null && SearchPatternEntered != "")
            {
                SearchParamNameBasedOnPattern();
            }

            // Returns the count of all rows that pass the grid filter, not the size of the loaded
            // page.
            return PreparePagingBasedOnFilter(skipRecord);
        }

        /// <summary>
        /// To prepare page values based on filter.
        /// </summary>
        /// <param name="skipRecord"></param>
        /// <returns></returns>
        private int PreparePagingBasedOnFilter(int skipRecord)
        {
            // Uses the same page-size rule as everywhere else: All takes the whole collection, and
            // any other value is parsed as a number.
            int take = SelectedRecordBounded == All
                ? NodeDataCollection.Count
                : int.Parse(SelectedRecordBounded);

            // Filters a list copy of the gathered rows by the current grid filter.
            var fIlteredData = NodeDataCollection.ToList().GetFIlteredData(GridFilterSelectedValue);
            // For example, 45 filtered rows with skip 40 and take 20 put the last 5 rows into the
            // page collection.
            UpdatePagingResult(fIlteredData.Skip(skipRecord).Take(take));
            return fIlteredData.Count();
        }

        /// <summary>
        /// To update record count.
        /// </summary>
        private void UpdateRecordCount()
        {
            // Recounts the pages from the total and always returns to page 1.
            var recordCount = PreparePagingValues();
            UpdatePagingDetails(recordCount);
        }

        /// <summary>
        /// To update paging details.
        /// </summary>
        /// <param name="count"> Total number of records found</param>
        private void UpdatePagingDetails(int count)
        {
            int take = SelectedRecordBounded == All
                ? NodeDataCollection.Count
                : int.Parse(SelectedRecordBounded);

            // For example, 41 rows at size 20 give Math.Ceiling(2.05) = 3 pages. The next line
            // clamps empty or invalid counts to one page.
            NumberOfPages = (int)Math.Ceiling((double)count / take);
            NumberOfPages = NumberOfPages == 0 || NumberOfPages < 0 ? 1 : NumberOfPages;
            // Setting page 1 runs the CurrentPage setter, which loads page 1 and refreshes
            // navigation, so every caller ends on the first page.
            CurrentPage = 1;
        }

        /// <summary>
        /// To update data collection data.
        /// </summary>
        /// <param name="enumerable"> List of node data</param>
        private void UpdatePagingResult(IEnumerable<NodeData> enumerable)
        {
            // Cleared and refilled rather than replaced, so the grid stays bound to the same
            // collection.
            NodeDataCollectionBounded.Clear();
            foreach (var node in enumerable)
            {
                NodeDataCollectionBounded.Add(node);
            }

            // Export, select/deselect and the page box become usable only when the page has rows.
            UpdateEnableStateBasedOnNodeDataBindings(NodeDataCollectionBounded.Count > 0);
        }

        /// <summary>
        /// To update selected node collection from Tree view root node collection based on is selected flag.
        /// </summary>
        /// <param name="isUpdateView"> Refreshes the paged view if true </param>
        public void UpdatedNodeCollection(bool isUpdateView)
        {
            // Dispatcher.Invoke lets this public method be called from any thread; on the UI
            // thread it runs inline.
            Application.Current.Dispatcher.Invoke(() =>
            {
                IsBusy = true;
                // The collection is rebuilt from scratch each time, so rows removed by an earlier
                // search come back here.
                NodeDataCollection.Clear();
                if (ElementTreeStructure?.Count > 0)
                {
                    // Walks depth first in tree order: a group's own rows, then each section's
                    // rows followed by its leaves' rows. Each node's IsSelected decides only its
                    // own rows, and the is true test excludes both false and the null mixed state.
                    // Children are therefore still visited under an unselected group.
                    foreach (var groupNode in ElementTreeStructure[0].GroupNodes)
                    {
                        if (groupNode.IsSelected is true)
                        {
                            foreach (var nodeData in groupNode.NodeDataCollection)
                            {
                                NodeDataCollection.Add(nodeData);
                            }
                        }

                        foreach (var subNode in groupNode.Sections)
                        {
                            if (subNode.IsSelected is true)
                            {
                                foreach (var nodeData in subNode.NodeDataCollection)
                                {
                                    NodeDataCollection.Add(nodeData);
                                }
                            }

                            foreach (var leafNode in subNode.LeafNodes)
                            {
                                if (leafNode.IsSelected is true)
                                {
                                    foreach (var nodeData in leafNode.NodeDataCollection)
                                    {
                                        NodeDataCollection.Add(nodeData);
                                    }
                                }
                            }
                        }
                    }
                }

                // Counters are recomputed from the rows gathered here, before any search trimming
                // done by the caller.
                UpdateGridNonIdenticalValues();
                // The search path passes false. It calls this from inside paging, and refreshing
                // the view here would re-enter paging and the search again without end.
                if (isUpdateView)
                {
                    UpdateViewWithCollection();
                }

                IsBusy = false;
            });
        }

        /// <summary>
        /// To update enable state for the widgets in the UI.
        /// </summary>
        private void UpdateEnableState()
        {
            // For example, page 2 of 3 enables all four buttons, page 3 of 3 turns off next and
            // last, and with a single page all four are off.
            IsFirstEnabled = CurrentPage > 1;
            IsPreviousEnabled = CurrentPage > 1;
            IsNextEnabled = CurrentPage < NumberOfPages;
            IsLastEnabled = CurrentPage < NumberOfPages;
        }

        /// <summary>
        /// To update UI for collection & widget enable states.
        /// </summary>
        public void UpdateViewWithCollection()
        {
            // The page is emptied before recounting; UpdateRecordCount then refills it from page 1
            // through the CurrentPage setter.
            NodeDataCollectionBounded.Clear();
            UpdateRecordCount();
            UpdateEnableStateBasedOnSearch(true);
        }

        /// <summary>
        /// To update enable state for search based widgets.
        /// </summary>
        /// <param name="isEnabled"></param>
        private void UpdateEnableStateBasedOnSearch(bool isEnabled)
        {
            IsFilterEnabled = isEnabled;
            IsPagingEnabled = isEnabled;
        }

        /// <summary>
        /// To update enable state for node data based widgets.
        /// </summary>
        /// <param name="isEnabled"></param>
        private void UpdateEnableStateBasedOnNodeDataBindings(bool isEnabled)
        {
            IsExportEnabled = isEnabled;
            IsSelectDeselectEnabled = isEnabled;
            IsCurrentPageEnabled = isEnabled;
        }

        /// <summary>
        /// To update export status.
        /// </summary>
        /// <param name="message"> Message string </param>
        private void UpdateViewWithExportStatus(string message)
        {
            // Information dialog with the export title; SaveNodeDetails uses it for the case with
            // no rows.
            MessageBox.Show(message, Resources.SettingsComparator_Export, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// To get header node from Tree root node collection for Identification node.
        /// </summary>
        private void SetFileHeader()
        {
            // Reads the three header rows from the Identification group's own rows. Those rows
            // exist when the group arrived as a single general setting and was added with names
            // like Identification:File Name. Any exception resets the header to its empty values.
            try
            {
                // The lookup is case-insensitive and returns null when no such group exists; in
                // that case the header is left as it was.
                GroupNode identificationNode = GetGroupLevelNodeFromElementTree(Id);
                if (identificationNode != null)
                {
                    DataHeader.ResetValues();
                    // Set Header
                    var identificationNodeCollection = identificationNode.NodeDataCollection.Where(x =>
                        x.Name.ToUpper() == Id.ToUpper() + ":" + FileName.ToUpper() ||
                        x.Name.ToUpper() == Id.ToUpper() + ":" + SerialNumber.ToUpper() ||
                        x.Name.ToUpper() == Id.ToUpper() + ":" + SettingVersion.ToUpper());
                    // The filter matches case-insensitively, but the switch strips the exact text
                    // Identification: and compares the exact labels. For example, a row
                    // Identification:Serial Number with values A and B sets File1SerialNo to A and
                    // File2SerialNo to B.
                    foreach (var nodeData in identificationNodeCollection)
                    {
                        switch (nodeData.Name.Replace("Identification:", ""))
                        {
                            case FileName:
                                DataHeader.File1Name = nodeData.FirstValue;
                                DataHeader.File2Name = nodeData.SecondValue;
                                break;
                            case SerialNumber:
                                DataHeader.File1SerialNo = nodeData.FirstValue;
                                DataHeader.File2SerialNo = nodeData.SecondValue;
                                break;
                            case SettingVersion:
                                DataHeader.File1SettingVersion = nodeData.FirstValue;
                                DataHeader.File2SettingVersion = nodeData.SecondValue;
                                break;
                        }
                    }

                    // ObservableCollection has no FindIndex, so a list copy locates each row and
                    // RemoveAt deletes it from the real collection. A missing row gives -1 and
                    // nothing is removed.
                    var nodeIndex = identificationNode.NodeDataCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == Id.ToUpper() + ":" + FileName.ToUpper());
                    if (nodeIndex >= 0)
                    {
                        identificationNode.NodeDataCollection.RemoveAt(nodeIndex);
                    }

                    nodeIndex = identificationNode.NodeDataCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == Id.ToUpper() + ":" + SerialNumber.ToUpper());
                    if (nodeIndex >= 0)
                    {
                        identificationNode.NodeDataCollection.RemoveAt(nodeIndex);
                    }

                    nodeIndex = identificationNode.NodeDataCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == Id.ToUpper() + ":" + SettingVersion.ToUpper());
                    if (nodeIndex >= 0)
                    {
                        identificationNode.NodeDataCollection.RemoveAt(nodeIndex);
                    }
                }
            }
            catch (Exception)
            {
                // A failure part-way through leaves DataHeader empty rather than half filled; rows
                // that were already removed stay removed.
                DataHeader.ResetValues();
            }
        }
        
        /// <summary>
        /// To get header node from Tree root node collection for Identification node.
        /// </summary>
        private void SetFileHeaderCYTERA()
        {
            // Works like SetFileHeader but for trees where Identification holds sections. It scans
            // the rows of every section of that group for the prefix Identification:Relay: and
            // copies the three header values into DataHeader.
            try
            {
                GroupNode identificationNode = GetGroupLevelNodeFromElementTree(Id);
                if (identificationNode != null)
                {
                    DataHeader.ResetValues();
                    // Matched case-insensitively in the filter, but stripped by exact text in the
                    // switch, as in SetFileHeader.
                    string relayPrefix = "Identification:Relay:";
                    // Set Header
                    var identificationNodeCollection = identificationNode.Sections
                        .SelectMany(s => s.NodeDataCollection)
                        .Where(x =>
                            x.Name.ToUpper() == relayPrefix.ToUpper() + FileName.ToUpper() ||
                            x.Name.ToUpper() == relayPrefix.ToUpper() + SerialNumber.ToUpper() ||
                            x.Name.ToUpper() == relayPrefix.ToUpper() + SettingVersion.ToUpper());
                    foreach (var nodeData in identificationNodeCollection)
                    {
                        switch (nodeData.Name.Replace(relayPrefix, ""))
                        {
                            case FileName:
                                DataHeader.File1Name = nodeData.FirstValue;
                                DataHeader.File2Name = nodeData.SecondValue;
                                break;
                            case SerialNumber:
                                DataHeader.File1SerialNo = nodeData.FirstValue;
                                DataHeader.File2SerialNo = nodeData.SecondValue;
                                break;
                            case SettingVersion:
                                DataHeader.File1SettingVersion = nodeData.FirstValue;
                                DataHeader.File2SettingVersion = nodeData.SecondValue;
                                break;
                        }
                    }

                    // Removal looks only in the section named exactly Relay. First throws when
                    // there is no such section, and the catch then clears the header values set
                    // just above.
                    var identificationNodeSubCollection =
                        identificationNode.Sections.Where(s => s.Name == "Relay").First().NodeDataCollection;

                    // Uses the same copy-then-RemoveAt removal as SetFileHeader, applied to the
                    // Relay section's rows.
                    var nodeIndex = identificationNodeSubCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == relayPrefix.ToUpper() + FileName.ToUpper());
                    if (nodeIndex >= 0)
                    {
                        identificationNodeSubCollection.RemoveAt(nodeIndex);
                    }

                    nodeIndex = identificationNodeSubCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == relayPrefix.ToUpper() + SerialNumber.ToUpper());
                    if (nodeIndex >= 0)
                    {
                        identificationNodeSubCollection.RemoveAt(nodeIndex);
                    }

                    nodeIndex = identificationNodeSubCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == relayPrefix.ToUpper() + SettingVersion.ToUpper());
                    if (nodeIndex >= 0)
                    {
                        identificationNodeSubCollection.RemoveAt(nodeIndex);
                    }
                }
            }
            catch (Exception)
            {
                DataHeader.ResetValues();
            }
        }

        /// <summary>
        /// To save node collection to a supported file type. CSV/XLSX/HTML/PDF/XML
        /// </summary>
        private async void SaveNodeDetails()
        {
            // Asks for a target file, inserts the two header rows and shows the progress window at
            // 80%. It then writes the filtered rows in the chosen format. Finally it removes the
            // inserted rows, shows the outcome for two seconds and closes the window. With no rows
            // gathered, only the no-data message appears.
            try
            {
                if (NodeDataCollection?.Count > 0)
                {
                    // Column labels, built from the file names held in the header, e.g. File1-
                    // followed by the first file's name.
                    string file1Name = FileOne + DataHeader.File1Name;
                    string file2Name = FileTwo + DataHeader.File2Name;
                    SaveFileDialog saveFileDialog = _viewModelAssociation.ExportFile(Resources
                        .SettingsComparator_SaveDialogTitle);
                    // An empty FileName skips the export entirely; the finally block still runs.
                    if (saveFileDialog.FileName != "")
                    {
                        // The header rows are inserted before writing so that each format receives
                        // them, and finally removes them again.
                        EditNodeDataCollectionBeforeExport();
                        // Reuses the progress view model if one exists and sets it to 80% with the
                        // export header.
                        ProgressWindowViewmodel = GetImportDialogInstance(Resources.SettingsComparator_ExportStatus);
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _viewModelAssociation.OpenProgressWindow(ProgressWindowViewmodel);
                        });
                        IsBusy = true;
                        string filename = saveFileDialog.FileName;
                        // FilterIndex in file dialogs is one-based, so the filters offered by
                        // ExportFile must stay in the order CSV, XLSX, HTML, PDF, XML.
                        switch (saveFileDialog.FilterIndex)
                        {
                            // Any other index leaves the method; the finally block still removes
                            // the inserted rows and closes the progress window.
                            default:
                                return;
                            case 1: // CSV
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    // Every format writes the same rows: the gathered rows,
                                    // including the two inserted header rows, passed through the
                                    // current grid filter.
                                    ExportToCsv exportToCsv = new ExportToCsv();
                                    _status = exportToCsv
                                        .ExportToCsvFromList(
                                            NodeDataCollection.ToList().GetFIlteredData(GridFilterSelectedValue),
                                            filename, file1Name, file2Name);
                                });
                                break;
                            case 2: //XLSX
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    // Excel export first turns the filtered rows into a DataSet
                                    // shaped by the filter and the column labels, then writes that
                                    // to the file.
                                    var processedDataset = NodeDataCollection.ToList()
                                        .GetFIlteredData(GridFilterSelectedValue).PrepareDataSet(
                                            GridFilterSelectedValue, file1Name, file2Name);
                                    _status = ExportToExcel.CreateExcelDocument(processedDataset, filename);
                                });
                                break;
                            case 3: //HTML
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    ExportToHtml exportToHtml = new ExportToHtml();
                                    _status = exportToHtml.ExportToHtmlFromList(
                                        NodeDataCollection.ToList().GetFIlteredData(GridFilterSelectedValue),
                                        GridFilterSelectedValue, filename, file1Name, file2Name);
                                });
                                break;
                            case 4: //PDF
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    ExportToPdf exportToPdf = new ExportToPdf();
                                    _status = exportToPdf.ExportToPdfFromList(
                                        NodeDataCollection.ToList().GetFIlteredData(GridFilterSelectedValue),
                                        GridFilterSelectedValue, filename, file1Name, file2Name);
                                });
                                break;
                            case 5: //XML
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    ExportToXml exportToXml = new ExportToXml();
                                    _status = exportToXml.ExportToXmlFromList(
                                        NodeDataCollection.ToList().GetFIlteredData(GridFilterSelectedValue),
                                        GridFilterSelectedValue, filename, file1Name, file2Name);
                                });
                                break;
                        }
                    }

                    return;
                }

                UpdateViewWithExportStatus(Resources.SettingsComparator_NoDataFoundWarning);
            }
            catch (Exception)
            {
                // Any failure during writing marks the export as unsuccessful, so the progress
                // window shows the failure header.
                _status = false;
            }
            finally
            {
                // Runs on every exit path, including cancel and the no-data case, and acts only if
                // header rows were inserted.
                EditNodeDataCollectionAfterExport();
                if (ProgressWindowViewmodel is not null)
                {
                    // Invoke returns the async lambda's Task, which is awaited, so the two-second
                    // display happens without blocking the UI thread.
                    await Application.Current.Dispatcher.Invoke(async () =>
                    {
                        await Task.Yield();
                        ProgressWindowViewmodel.ImportDialogHeader = _status
                            ? Resources.SettingsComparator_ExportSuccessStatus
                            : Resources.SettingsComparator_ExportUnSuccessStatus;
                        if (_status)
                        {
                            // Progress moves from the initial 80 to 100 only on success; a failure
                            // stays at 80 with the failure header.
                            ProgressWindowViewmodel.UpdateProgressValue(100);
                        }

                        await Task.Delay(2000);
                        // The window is asked to close after the delay, whether or not the export
                        // succeeded.
                        _viewModelAssociation.CloseProgessWindow();
                    });
                    IsBusy = false;
                }

                // Returns focus to the main window after the dialogs, when a main window exists.
                Application.Current.MainWindow?.Focus();
            }
        }

        /// <summary>
        /// To format node data collection values based on requirement. 
        /// </summary>
        private void EditNodeDataCollectionBeforeExport()
        {
            // Both rows are inserted at index 0, so the serial-number row, added second, ends up
            // first and the setting-version row second. IsDifferent is computed here from the
            // header values; e.g. versions 2 and 3 give true.
            NodeDataCollection.Insert(0, new NodeData()
            {
                Name = Resources.SettingsComparator_SettingVersion,
                FirstValue = DataHeader.File1SettingVersion,
                SecondValue = DataHeader.File2SettingVersion,
                IsDifferent = DataHeader.File1SettingVersion != DataHeader.File2SettingVersion
            });
            NodeDataCollection.Insert(0, new NodeData()
            {
                Name = Resources.SettingsComparator_SerialNo,
                FirstValue = DataHeader.File1SerialNo,
                SecondValue = DataHeader.File2SerialNo,
                IsDifferent = DataHeader.File1SerialNo != DataHeader.File2SerialNo
            });
            _isNodeCollectionEditedForExport = true;
        }

        /// <summary>
        /// To format node data collection value based on requirement when export is completed. 
        /// </summary>
        private void EditNodeDataCollectionAfterExport()
        {
            // Each row is found by name (case-insensitive), both values and the difference flag,
            // so only a row equal to the inserted one is removed. The header must not change
            // between insertion and removal.
            if (_isNodeCollectionEditedForExport)
            {
                // A list copy finds the index because ObservableCollection has no FindIndex. The
                // first match is taken, which is the inserted row near the front.
                if (NodeDataCollection?.Count > 0)
                {
                    var nodeIndex = NodeDataCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == Resources.SettingsComparator_SettingVersion.ToUpper() &&
                        x.FirstValue == DataHeader.File1SettingVersion &&
                        x.SecondValue == DataHeader.File2SettingVersion &&
                        x.IsDifferent == (DataHeader.File1SettingVersion != DataHeader.File2SettingVersion));
                    if (nodeIndex >= 0)
                    {
                        NodeDataCollection?.RemoveAt(nodeIndex);
                    }
                }

                if (NodeDataCollection?.Count > 0)
                {
                    var nodeIndex = NodeDataCollection.ToList().FindIndex(x =>
                        x.Name.ToUpper() == Resources.SettingsComparator_SerialNo.ToUpper() &&
                        x.FirstValue == DataHeader.File1SerialNo &&
                        x.SecondValue == DataHeader.File2SerialNo &&
                        x.IsDifferent == (DataHeader.File1SerialNo != DataHeader.File2SerialNo));
                    if (nodeIndex >= 0)
                    {
                        NodeDataCollection?.RemoveAt(nodeIndex);
                    }
                }
            }
        }

        #region File1&2Header --> File Name , Serial Number, Setting Version

        /// <summary>
        /// To get sub node from root node with node name param.
        /// </summary>
        /// <param name="nodeName"> Name of the sub node to be serached for</param>
        /// <returns> Matched one node if found else null object </returns>
        private GroupNode GetGroupLevelNodeFromElementTree(string nodeName)
        {
            // Matches the root's group names exactly but case-insensitively. The first match wins,
            // and null means there is no such group. Indexing [0] throws when the tree has no root
            // yet.
            var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                .FindIndex(x => x.Name.ToUpper() == nodeName.ToUpper());
            if (nodeIndex >= 0)
            {
                return ElementTreeStructure[0].GroupNodes[nodeIndex];
            }

            return null;
        }

        /// <summary>
        /// To add sub node to parent node.
        /// </summary>
        /// <param name="name"> Node name of the sub node </param>
        /// <param name="nodeDatas"> Sub node collection </param>
        private void AddGroupNodeToElementTree(string name, ObservableCollection<NodeData>? nodeDatas = null,
            ObservableCollection<SectionNode>? sections = null)
        {
            // Creates the group list on first use. The new group always goes to the end with the
            // root as its parent, and ordering is left to the reorder pass. There is no duplicate
            // check here, so callers look a name up first when they want one shared group.
            if (ElementTreeStructure is not null)
            {
                if (ElementTreeStructure?[0].GroupNodes is null)
                {
                    ElementTreeStructure[0].GroupNodes = new ObservableCollection<GroupNode>();
                }
            }

            var customTreeNode = new GroupNode(name, ElementTreeStructure?[0]);
            ElementTreeStructure?[0].GroupNodes?.Add(customTreeNode);

            // Rows and sections are exclusive: when both are passed, only the rows are attached.
            if (customTreeNode != null && nodeDatas != null)
            {
                customTreeNode.NodeDataCollection = nodeDatas;
            }
            else if (customTreeNode != null && sections != null)
            {
                customTreeNode.Sections = sections;
            }
        }

        #endregion
        #region ImportDeviceData Functionality
        /// <summary>
        /// To get and select file path.
        /// </summary>
        /// <returns> Selected file path </returns>
        private string GetSelectedFilePath()
        {
            // Starts empty, so a failure inside ImportFile returns an empty string, which the
            // import handlers ignore.
            string filePath = string.Empty; 
            try
            {
                filePath = _viewModelAssociation.ImportFile();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.SettingsComparator_UnableToOpen + filePath +
                                Resources.SettingsComparator_ForReading);
            }

            return filePath;
        }

        /// <summary>
        /// Prepare Gui data
        /// </summary>
        private void PrepareViewDataFromFileService(DeviceDataDifference result)
        {
            // Routes each group by name, tested case-insensitively in this order: DNP or CLASS
            // prefix, PMU, CDR, Meter Groups, then everything else. The first matching test wins,
            // so CLASS 2 lands under DNP Configuration.
            foreach (var groupData in result.GroupDatas)
            {
                if (groupData.Name.ToUpper().StartsWith(TypeDnp.ToUpper()) ||
                    groupData.Name.ToUpper().StartsWith(TypeClass.ToUpper()))
                {
                    // Looks up, adds if missing, then looks up again, because
                    // AddGroupNodeToElementTree returns nothing; the second lookup fetches the
                    // node it just created. All DNP and CLASS groups share this one node.
                    GroupNode dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    if (dnpClassSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(DnpConfiguration);
                        dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    }

                    if (dnpClassSpecificNode != null)
                    {
                        SectionNode dnpClassNode = new SectionNode(groupData.Name, dnpClassSpecificNode);

                        // A group made of one setting named general keeps its parameters directly
                        // on the section, with rows named like DNP 1:Param. Otherwise each setting
                        // becomes a leaf, and rows read DNP 1:Setting:Param.
                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(dnpClassNode.Name, dnpClassNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            dnpClassNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, dnpClassNode);
                        }

                        // Sections are appended in arrival order; the reorder pass later moves
                        // some of them.
                        dnpClassSpecificNode.Sections.Add(dnpClassNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypePmu.ToUpper()))
                {
                    // PMU-prefixed groups follow the same pattern, collected under one PMU group
                    // node.
                    GroupNode pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    if (pmuSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypePmu);
                        pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    }

                    if (pmuSpecificNode != null)
                    {
                        SectionNode pmuNode = new SectionNode(groupData.Name, pmuSpecificNode);
                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(pmuNode.Name, pmuNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            pmuNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, pmuNode);
                        }

                        pmuSpecificNode.Sections.Add(pmuNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeCdr.ToUpper()))
                {
                    // CDR-prefixed groups follow the same rule, single general setting versus
                    // leaves, under one CDR group node.
                    GroupNode CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    if (CdrSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypeCdr);
                        CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    }

                    if (CdrSpecificNode != null)
                    {
                        SectionNode CdrNode = new SectionNode(groupData.Name, CdrSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(CdrNode.Name, CdrNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            CdrNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, CdrNode);
                        }

                        CdrSpecificNode.Sections.Add(CdrNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeMeterGroups.ToUpper()))
                {
                    GroupNode meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    if (meterGroupNode == null)
                    {
                        AddGroupNodeToElementTree(TypeMeterGroups);
                        meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    }

                    if (meterGroupNode != null)
                    {
                        // Meter groups get one section per setting, named after the setting, with
                        // rows such as Meter Groups 1:Setting:Param.
                        GetSectionLevelNodeData(groupData.Name, meterGroupNode, groupData.SettingDatas);
                    }
                }
                else
                {
                    // A lone general setting becomes its own top-level group with its rows
                    // directly on it. An Identification group of this shape is what SetFileHeader
                    // reads.
                    if (groupData.SettingDatas?.Count == 1 && groupData.SettingDatas?[0].Name.ToLower() == General)
                    {
                        AppendGeneralTypeDataToNodeCollection(groupData.Name, groupData.SettingDatas[0]);
                    }
                    else if (groupData.Name.ToUpper() == ChannelGroup || groupData.Name.ToUpper() == Element)
                    {
                    }
                    else
                    {
                        // Groups named CH_GRP or ELEMENT fall into the empty branch above and are
                        // left out. Every other group becomes a section under the shared Channels
                        // group with one leaf per setting; e.g. group G with setting S and
                        // parameter P gives the row G:S:P.
                        GroupNode channelGroupNode = GetGroupLevelNodeFromElementTree(Channels);
                        if (channelGroupNode == null)
                        {
                            AddGroupNodeToElementTree(Channels);
                            channelGroupNode = GetGroupLevelNodeFromElementTree(Channels);
                        }

                        if (channelGroupNode is not null)
                        {
                            SectionNode channelSubNode = new SectionNode(groupData.Name, channelGroupNode);
                            channelSubNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, channelSubNode);

                            channelGroupNode.Sections.Add(channelSubNode);
                        }
                    }
                }
            }

            // Ordering happens once, after all groups are in place.
            ReorderTreeViewCollection();
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingDatas"> collection data </param>
        private void GetSectionLevelNodeData(string parentNodeName, GroupNode parentNode,
            List<SettingDataDifference> settingDatas)
        {
            // Creates one section per setting. Each starts with the group's name, and
            // SetSectionNodeData renames it to the setting's name.
            foreach (var settingData in settingDatas)
            {
                SectionNode meterSubNode = new SectionNode(parentNodeName, parentNode);
                SetSectionNodeData(parentNodeName, meterSubNode, settingData);
                parentNode.Sections.Add(meterSubNode);
            }
        }

        /// <summary>
        /// To set sectionnode data
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="sectionNode"> Section node object </param>
        /// <param name="settingData"> node data collection </param>
        /// <param name="isAlterSectionName"> Section name changes if true</param>
        private void SetSectionNodeData(string parentNodeName, SectionNode sectionNode,
            SettingDataDifference settingData, bool isAlterSectionName = true)
        {
            //Section
            string sectionName;
            // With isAlterSectionName, the section takes the setting's name (empty for null) and
            // rows are named parent:section:param. Without it, the section keeps its name and rows
            // are named parent:param.
            if (isAlterSectionName)
            {
                sectionName = settingData.Name ?? "";
                sectionNode.Name = sectionName;
            }
            else
            {
                sectionName = parentNodeName;
            }

            sectionNode.NodeDataCollection = new ObservableCollection<NodeData>();
            // A null settingData or ParamDatas makes this foreach throw a NullReferenceException,
            // which the compare handler reports as an invalid file.
            foreach (var param in settingData?.ParamDatas)
            {
                if (isAlterSectionName)
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{parentNodeName}:{sectionName}:"));
                }
                else
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{sectionName}:"));
                }
            }
        }

        /// <summary>
        /// To get leaf node data 
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="settingDatas"> node data collection</param>
        /// <param name="parentNode">  Parent node object</param>
        private ObservableCollection<LeafNode> GetLeafNodesData(string parentNodeName,
            List<SettingDataDifference> settingDatas, SectionNode parentNode)
        {
            // parentNodeName already ends in a colon, so group G, setting S and parameter P give
            // the row name G:S:P. A setting with a null name gives a leaf with an empty name and
            // rows like G::P.
            ObservableCollection<LeafNode> leafNodes = new ObservableCollection<LeafNode>();
            foreach (var settingData in settingDatas)
            {
                // Created with an empty name, which is replaced just below.
                LeafNode leafNode = new LeafNode("", parentNode);
                //Leaf Node
                var leafNodeName = settingData.Name ?? "";
                leafNode.Name = leafNodeName;
                leafNode.NodeDataCollection = new ObservableCollection<NodeData>();
                foreach (var param in settingData?.ParamDatas)
                {
                    leafNode.NodeDataCollection.Add(
                        PrepareNodeData(param,
                            $"{parentNodeName}{leafNodeName}:"));
                }

                leafNodes.Add(leafNode);
            }

            return leafNodes;
        }

        /// <summary>
        /// To append setting data difference data to root node collection.
        /// </summary>
        /// <param name="nodeName"> Parent node name </param>
        /// <param name="settingDataDifference"> node data collection</param>
        private void AppendGeneralTypeDataToNodeCollection(string nodeName,
            SettingDataDifference settingDataDifference)
        {
            // Nothing is added when there are no parameters, so such a general group does not
            // appear in the tree at all.
            if (settingDataDifference is not null)
            {
                if (settingDataDifference.ParamDatas?.Count > 0)
                {
                    ObservableCollection<NodeData> nodeDatas = new ObservableCollection<NodeData>();
                    foreach (var paramDatum in settingDataDifference.ParamDatas)
                    {
                        // Rows are named group:param, e.g. Identification:File Name, which is the
                        // form SetFileHeader looks for.
                        nodeDatas.Add(PrepareNodeData(paramDatum, nodeName + ":"));
                    }

                    AddGroupNodeToElementTree(nodeName, nodeDatas);
                }
            }
        }

        /// <summary>
        /// To prepare node data collection for leaf node.
        /// </summary>
        /// <param name="param"> node data object</param>
        /// <param name="leafNodeName"> Node Name </param>
        /// <returns></returns>
        private NodeData PrepareNodeData(ParamDataDifference param, string leafNodeName = "")
        {
            // Copies the values and flags unchanged; only the name gains the path prefix, and that
            // name is what the search and the header lookups match against.
            return new NodeData()
            {
                Name = leafNodeName + param.Name, FirstValue = param.Value1,
                SecondValue = param.Value2, IsDifferent = param.IsDifference,
                IsInvalid1 = param.IsInvalid1, IsInvalid2 = param.IsInvalid2
            };
        }

        /// <summary>
        /// To order node positions.(based on TLS template)
        /// </summary>
        private void ReorderTreeViewCollection()
        {
            // Groups named here move to the front in this order, compared case-insensitively.
            // Groups that are not listed keep their relative order after them.
            List<string> nodeOrdering = new List<string>()
            {
                TypeIdentification,
                "Limits",
                "SCADA Communication",
                DnpConfiguration,
                "Records Configuration",
                Channels,
                TypeMeterGroups,
                "Trend",
                TypePmu,
                TypeCdr
            };

            if (ElementTreeStructure is not null)
            {
                if (ElementTreeStructure[0].GroupNodes?.Count > 0)
                {
                    // count is the next front slot. The node is inserted there and its old copy is
                    // removed afterwards. For example, [Channels, Identification, Limits] becomes
                    // [Identification, Channels, Identification, Limits], then index 2 is removed.
                    // The count > nodeIndex branch covers a node already in front of the slot,
                    // whose index the insert does not shift.
                    var count = 0;
                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (nodeIndex >= 0)
                        {
                            ElementTreeStructure?[0].GroupNodes
                                .Insert(count, ElementTreeStructure[0].GroupNodes[nodeIndex]);
                            if (count > nodeIndex)
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex);
                            }
                            else
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex + 1);
                            }

                            count++;
                        }
                    }

                    // The second pass fixes section order inside particular groups, after the
                    // groups themselves are in place.
                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (item == Channels && nodeIndex >= 0)
                        {
                            // Puts EXTERNAL INPUTS directly after ANALOG INPUTS. For example,
                            // [ANALOG INPUTS, X, EXTERNAL INPUTS] gets a copy inserted at 1,
                            // giving four items, and the old copy at 3 is removed. If EXTERNAL
                            // INPUTS came first, its old index is not shifted and it is removed as
                            // is.
                            var analogNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeAnalogInputs);
                            var externalNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeExternalInputs);
                            if (analogNodeIndex >= 0 && externalNodeIndex >= 0 &&
                                externalNodeIndex != analogNodeIndex + 1)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(analogNodeIndex + 1,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[externalNodeIndex]);
                                if (externalNodeIndex < analogNodeIndex)
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex);
                                }
                                else
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex + 1);
                                }
                            }
                        }

                        // A section named PMU moves to the front of the PMU group. If it is
                        // already at index 0 or not found, the order stays unchanged.
                        if (item == TypePmu && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypePmu);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                        else if (item == TypeCdr && nodeIndex >= 0)
                        {
                            // Same move to the front for a section named CDR within the CDR group.
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeCdr);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prepare Gui data
        /// </summary>
        private void PrepareViewDataFromFileService(AlveTro.Models.DeviceDataDifference result)
        {
            // Same routing as the FileHandlerService overload for DNP/CLASS, PMU, CDR and Meter
            // Groups, with two more cases: groups starting with Identification become one section
            // per setting, and groups starting with Setting Group get their own group node. Other
            // non-general groups get a group node of their own name instead of sharing Channels.
            foreach (var groupData in result.GroupDatas)
            {
                if (groupData.Name.ToUpper().StartsWith(TypeDnp.ToUpper()) ||
                    groupData.Name.ToUpper().StartsWith(TypeClass.ToUpper()))
                {
                    GroupNode dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    if (dnpClassSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(DnpConfiguration);
                        dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    }

                    if (dnpClassSpecificNode != null)
                    {
                        SectionNode dnpClassNode = new SectionNode(groupData.Name, dnpClassSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(dnpClassNode.Name, dnpClassNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            dnpClassNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, dnpClassNode);
                        }

                        dnpClassSpecificNode.Sections.Add(dnpClassNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypePmu.ToUpper()))
                {
                    GroupNode pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    if (pmuSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypePmu);
                        pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    }

                    if (pmuSpecificNode != null)
                    {
                        SectionNode pmuNode = new SectionNode(groupData.Name, pmuSpecificNode);
                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(pmuNode.Name, pmuNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            pmuNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, pmuNode);
                        }

                        pmuSpecificNode.Sections.Add(pmuNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeCdr.ToUpper()))
                {
                    GroupNode CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    if (CdrSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypeCdr);
                        CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    }

                    if (CdrSpecificNode != null)
                    {
                        SectionNode CdrNode = new SectionNode(groupData.Name, CdrSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(CdrNode.Name, CdrNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            CdrNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, CdrNode);
                        }

                        CdrSpecificNode.Sections.Add(CdrNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeMeterGroups.ToUpper()))
                {
                    GroupNode meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    if (meterGroupNode == null)
                    {
                        AddGroupNodeToElementTree(TypeMeterGroups);
                        meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    }

                    if (meterGroupNode != null)
                    {
                        GetSectionLevelNodeData(groupData.Name, meterGroupNode, groupData.SettingDatas);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeIdentification.ToUpper()))
                {
                    // Identification is tested after the earlier prefixes but before the general
                    // check, so even a single general setting here becomes a section rather than
                    // direct rows.
                    GroupNode idenitificationNode = GetGroupLevelNodeFromElementTree(TypeIdentification);
                    if (idenitificationNode == null)
                    {
                        AddGroupNodeToElementTree(TypeIdentification);
                        idenitificationNode = GetGroupLevelNodeFromElementTree(TypeIdentification);
                    }

                    if (idenitificationNode != null)
                    {
                        // Yields rows such as "Identification:Relay:<field>" when the group is
                        // named Identification and the setting Relay. SetFileHeaderCYTERA reads
                        // those rows.
                        GetSectionLevelNodeData(groupData.Name, idenitificationNode, groupData.SettingDatas);
                    }
                }
                else
                {
                    if (groupData.SettingDatas?.Count == 1 && groupData.SettingDatas?[0].Name.ToLower() == General)
                    {
                        AppendGeneralTypeDataToNodeCollection(groupData.Name, groupData.SettingDatas[0]);
                    }
                    else if (groupData.Name.ToUpper() == ChannelGroup || groupData.Name.ToUpper() == Element)
                    {
                    }
                    else
                    {
                        // This prefix test is case-sensitive, unlike the upper-cased ones above.
                        // Each distinct name gets its own group node.
                        if (groupData.Name.StartsWith("Setting Group"))
                        {
                            GroupNode sgNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            if (sgNode == null)
                            {
                                AddGroupNodeToElementTree(groupData.Name);
                                sgNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            }

                            if (sgNode != null)
                            {
                                foreach (var setting in groupData.SettingDatas)
                                {
                                    // An exact runtime-type check, so only
                                    // SettingInfoDataDifference itself, not a derived type, takes
                                    // this branch. It builds a section named after the setting
                                    // with one leaf per entry of SettingInfoDatas, and rows are
                                    // named S:I:P, without the group name.
                                    if (setting.GetType() == typeof(AlveTro.Models.SettingInfoDataDifference))
                                    {
                                        AlveTro.Models.SettingInfoDataDifference settingInfoData =
                                            (AlveTro.Models.SettingInfoDataDifference)setting;
                                        SectionNode sgMainNode = new SectionNode(setting.Name, sgNode);
                                        sgMainNode.LeafNodes = GetLeafNodesData(setting.Name + ":",
                                            settingInfoData.SettingInfoDatas,
                                            sgMainNode);
                                        sgNode.Sections.Add(sgMainNode);
                                    }
                                    else
                                    {
                                        // A plain setting becomes one section named after the
                                        // setting, with rows named like Setting Group 1:S:P.
                                        GetSectionNodeData(groupData.Name, sgNode, setting);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other group becomes its own top-level node holding one section
                            // per setting.
                            GroupNode channelGroupNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            if (channelGroupNode == null)
                            {
                                AddGroupNodeToElementTree(groupData.Name);
                                channelGroupNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            }

                            if (channelGroupNode is not null)
                            {
                                GetSectionLevelNodeData(groupData.Name, channelGroupNode, groupData.SettingDatas);
                            }
                        }
                    }
                }
            }

            // Groups are ordered with this model's own list once all of them are built.
            ReorderTreeViewCollectionCyteRa();
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingData"> collection data </param>
        private void GetSectionNodeData(string parentNodeName, GroupNode parentNode,
            AlveTro.Models.SettingDataDifference settingData)
        {
            // Wraps one setting in a section under the group; SetSectionNodeData then renames the
            // section to the setting's name.
            SectionNode sgMainNode = new SectionNode(parentNodeName, parentNode);
            SetSectionNodeData(parentNodeName, sgMainNode, settingData);
            parentNode.Sections.Add(sgMainNode);
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingDatas"> collection data </param>
        private void GetSectionLevelNodeData(string parentNodeName, GroupNode parentNode,
            List<AlveTro.Models.SettingDataDifference> settingDatas)
        {
            // Creates one section per setting, in list order. A null settingDatas makes the
            // foreach throw.
            foreach (var settingData in settingDatas)
            {
                SectionNode meterSubNode = new SectionNode(parentNodeName, parentNode);
                SetSectionNodeData(parentNodeName, meterSubNode, settingData);
                parentNode.Sections.Add(meterSubNode);
            }
        }

        /// <summary>
        /// To set sectionnode data
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="sectionNode"> Section node object </param>
        /// <param name="settingData"> node data collection </param>
        /// <param name="isAlterSectionName"> Section name changes if true</param>
        private void SetSectionNodeData(string parentNodeName, SectionNode sectionNode,
            AlveTro.Models.SettingDataDifference settingData, bool isAlterSectionName = true)
        {
            //Section
            string sectionName;
            // Same naming rule as the FileHandlerService version: renamed sections give rows
            // parent:section:param, and kept names give parent:param.
            if (isAlterSectionName)
            {
                sectionName = settingData.Name ?? "";
                sectionNode.Name = sectionName;
            }
            else
            {
                sectionName = parentNodeName;
            }

            sectionNode.NodeDataCollection = new ObservableCollection<NodeData>();
            // Null ParamDatas throws here as well, and the compare handler turns that into the
            // invalid-file message.
            foreach (var param in settingData?.ParamDatas)
            {
                if (isAlterSectionName)
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{parentNodeName}:{sectionName}:"));
                }
                else
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{sectionName}:"));
                }
            }
        }

        /// <summary>
        /// To get leaf node data 
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="settingDatas"> node data collection</param>
        /// <param name="parentNode">  Parent node object</param>
        private ObservableCollection<LeafNode> GetLeafNodesData(string parentNodeName,
            List<AlveTro.Models.SettingDataDifference> settingDatas, SectionNode parentNode)
        {
            // Creates one leaf per setting, with rows named prefix + leaf name + colon +
            // parameter, e.g. PMU 1:Config:Rate.
            ObservableCollection<LeafNode> leafNodes = new ObservableCollection<LeafNode>();
            foreach (var settingData in settingDatas)
            {
                LeafNode leafNode = new LeafNode("", parentNode);
                //Leaf Node
                var leafNodeName = settingData.Name ?? "";
                leafNode.Name = leafNodeName;
                leafNode.NodeDataCollection = new ObservableCollection<NodeData>();
                foreach (var param in settingData?.ParamDatas)
                {
                    leafNode.NodeDataCollection.Add(
                        PrepareNodeData(param,
                            $"{parentNodeName}{leafNodeName}:"));
                }

                leafNodes.Add(leafNode);
            }

            return leafNodes;
        }

        /// <summary>
        /// To append setting data difference data to root node collection.
        /// </summary>
        /// <param name="nodeName"> Parent node name </param>
        /// <param name="settingDataDifference"> node data collection</param>
        private void AppendGeneralTypeDataToNodeCollection(string nodeName,
            AlveTro.Models.SettingDataDifference settingDataDifference)
        {
            // General settings without parameters add no group at all.
            if (settingDataDifference is not null)
            {
                if (settingDataDifference.ParamDatas?.Count > 0)
                {
                    ObservableCollection<NodeData> nodeDatas = new ObservableCollection<NodeData>();
                    foreach (var paramDatum in settingDataDifference.ParamDatas)
                    {
                        nodeDatas.Add(PrepareNodeData(paramDatum, nodeName + ":"));
                    }

                    AddGroupNodeToElementTree(nodeName, nodeDatas);
                }
            }
        }

        /// <summary>
        /// To prepare node data collection for leaf node.
        /// </summary>
        /// <param name="param"> node data object</param>
        /// <param name="leafNodeName"> Node Name </param>
        /// <returns></returns>
        private NodeData PrepareNodeData(AlveTro.Models.ParamDataDifference param, string leafNodeName = "")
        {
            // Copies values and flags, prefixing the name with the node path used by search and
            // export.
            return new NodeData()
            {
                Name = leafNodeName + param.Name,
                FirstValue = param.Value1,
                SecondValue = param.Value2,
                IsDifferent = param.IsDifference,
                IsInvalid1 = param.IsInvalid1,
                IsInvalid2 = param.IsInvalid2
            };
        }

        /// <summary>
        /// To order node positions.
        /// </summary>
        private void ReorderTreeViewCollectionCyteRa()
        {
            // Fronts the groups named here in this order; group names from the file that are not
            // listed stay after them in arrival order.
            List<string> nodeOrdering = new List<string>()
            {
                TypeIdentification,
                "System Parameters",
                "SCADA Communication",
                DnpConfiguration,
                "Record Length",
                "Setting Groups"
            };

            if (ElementTreeStructure is not null)
            {
                if (ElementTreeStructure[0].GroupNodes?.Count > 0)
                {
                    // Same front-slot move as ReorderTreeViewCollection. For example, with groups
                    // [Setting Group 1, Identification], Identification at index 1 is inserted at
                    // 0 and its old copy, now at index 2, is removed.
                    var count = 0;
                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (nodeIndex >= 0)
                        {
                            ElementTreeStructure?[0].GroupNodes
                                .Insert(count, ElementTreeStructure[0].GroupNodes[nodeIndex]);
                            if (count > nodeIndex)
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex);
                            }
                            else
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex + 1);
                            }

                            count++;
                        }
                    }

                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (item == Channels && nodeIndex >= 0)
                        {
                            var analogNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeAnalogInputs);
                            var externalNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeExternalInputs);
                            if (analogNodeIndex >= 0 && externalNodeIndex >= 0 &&
                                externalNodeIndex != analogNodeIndex + 1)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(analogNodeIndex + 1,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[externalNodeIndex]);
                                if (externalNodeIndex < analogNodeIndex)
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex);
                                }
                                else
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex + 1);
                                }
                            }
                        }

                        if (item == TypePmu && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypePmu);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                        else if (item == TypeCdr && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeCdr);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prepare Gui data
        /// </summary>
        private void PrepareViewDataFromFileService(DravaDex.Models.DeviceDataDifference result)
        {
            // Same routing and row naming as the AlveTro overload, here for the DravaDex models
            // from the .lps comparison, ending with ReorderTreeViewCollectionBrisaRen.
            foreach (var groupData in result.GroupDatas)
            {
                if (groupData.Name.ToUpper().StartsWith(TypeDnp.ToUpper()) ||
                    groupData.Name.ToUpper().StartsWith(TypeClass.ToUpper()))
                {
                    GroupNode dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    if (dnpClassSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(DnpConfiguration);
                        dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    }

                    if (dnpClassSpecificNode != null)
                    {
                        SectionNode dnpClassNode = new SectionNode(groupData.Name, dnpClassSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(dnpClassNode.Name, dnpClassNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            dnpClassNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, dnpClassNode);
                        }

                        dnpClassSpecificNode.Sections.Add(dnpClassNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypePmu.ToUpper()))
                {
                    GroupNode pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    if (pmuSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypePmu);
                        pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    }

                    if (pmuSpecificNode != null)
                    {
                        SectionNode pmuNode = new SectionNode(groupData.Name, pmuSpecificNode);
                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(pmuNode.Name, pmuNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            pmuNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, pmuNode);
                        }

                        pmuSpecificNode.Sections.Add(pmuNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeCdr.ToUpper()))
                {
                    GroupNode CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    if (CdrSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypeCdr);
                        CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    }

                    if (CdrSpecificNode != null)
                    {
                        SectionNode CdrNode = new SectionNode(groupData.Name, CdrSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(CdrNode.Name, CdrNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            CdrNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, CdrNode);
                        }

                        CdrSpecificNode.Sections.Add(CdrNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeMeterGroups.ToUpper()))
                {
                    GroupNode meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    if (meterGroupNode == null)
                    {
                        AddGroupNodeToElementTree(TypeMeterGroups);
                        meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    }

                    if (meterGroupNode != null)
                    {
                        GetSectionLevelNodeData(groupData.Name, meterGroupNode, groupData.SettingDatas);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeIdentification.ToUpper()))
                {
                    // Identification groups become one section per setting, so their header rows
                    // are found by scanning sections rather than group rows.
                    GroupNode idenitification = GetGroupLevelNodeFromElementTree(TypeIdentification);
                    if (idenitification == null)
                    {
                        AddGroupNodeToElementTree(TypeIdentification);
                        idenitification = GetGroupLevelNodeFromElementTree(TypeIdentification);
                    }

                    if (idenitification != null)
                    {
                        GetSectionLevelNodeData(groupData.Name, idenitification, groupData.SettingDatas);
                    }
                }
                else
                {
                    if (groupData.SettingDatas?.Count == 1 && groupData.SettingDatas?[0].Name.ToLower() == General)
                    {
                        AppendGeneralTypeDataToNodeCollection(groupData.Name, groupData.SettingDatas[0]);
                    }
                    else if (groupData.Name.ToUpper() == ChannelGroup || groupData.Name.ToUpper() == Element)
                    {
                    }
                    else
                    {
                        // Case-sensitive prefix test; each distinct setting-group name becomes its
                        // own top-level group node.
                        if (groupData.Name.StartsWith("Setting Group"))
                        {
                            GroupNode sgNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            if (sgNode == null)
                            {
                                AddGroupNodeToElementTree(groupData.Name);
                                sgNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            }

                            if (sgNode != null)
                            {
                                foreach (var setting in groupData.SettingDatas)
                                {
                                    // Only the exact DravaDex SettingInfoDataDifference type takes
                                    // this branch, building a section with one leaf per info
                                    // entry.
                                    if (setting.GetType() == typeof(DravaDex.Models.SettingInfoDataDifference))
                                    {
                                        DravaDex.Models.SettingInfoDataDifference settingInfoData =
                                            (DravaDex.Models.SettingInfoDataDifference)setting;
                                        SectionNode sgMainNode = new SectionNode(setting.Name, sgNode);
                                        sgMainNode.LeafNodes = GetLeafNodesData(setting.Name + ":",
                                            settingInfoData.SettingInfoDatas,
                                            sgMainNode);
                                        sgNode.Sections.Add(sgMainNode);
                                    }
                                    else
                                    {
                                        // Other settings become a single section renamed to the
                                        // setting's name.
                                        GetSectionNodeData(groupData.Name, sgNode, setting);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Remaining groups each get a top-level node of their own name with
                            // one section per setting.
                            GroupNode channelGroupNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            if (channelGroupNode == null)
                            {
                                AddGroupNodeToElementTree(groupData.Name);
                                channelGroupNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            }

                            if (channelGroupNode is not null)
                            {
                                GetSectionLevelNodeData(groupData.Name, channelGroupNode, groupData.SettingDatas);
                            }
                        }
                    }
                }
            }

            // Ordering runs once, after every group has been placed.
            ReorderTreeViewCollectionBrisaRen();
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingData"> collection data </param>
        private void GetSectionNodeData(string parentNodeName, GroupNode parentNode,
            DravaDex.Models.SettingDataDifference settingData)
        {
            // Wraps one DravaDex setting in its own section under the given group.
            SectionNode sgMainNode = new SectionNode(parentNodeName, parentNode);
            SetSectionNodeData(parentNodeName, sgMainNode, settingData);
            parentNode.Sections.Add(sgMainNode);
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingDatas"> collection data </param>
        private void GetSectionLevelNodeData(string parentNodeName, GroupNode parentNode,
            List<DravaDex.Models.SettingDataDifference> settingDatas)
        {
            // One section per setting, each renamed by SetSectionNodeData, e.g. rows Meter
            // Groups:Setting A:Param.
            foreach (var settingData in settingDatas)
            {
                SectionNode meterSubNode = new SectionNode(parentNodeName, parentNode);
                SetSectionNodeData(parentNodeName, meterSubNode, settingData);
                parentNode.Sections.Add(meterSubNode);
            }
        }

        /// <summary>
        /// To set sectionnode data
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="sectionNode"> Section node object </param>
        /// <param name="settingData"> node data collection </param>
        /// <param name="isAlterSectionName"> Section name changes if true</param>
        private void SetSectionNodeData(string parentNodeName, SectionNode sectionNode,
            DravaDex.Models.SettingDataDifference settingData, bool isAlterSectionName = true)
        {
            //Section
            string sectionName;
            // isAlterSectionName decides between parent:section:param names with a renamed section
            // and parent:param names with the name unchanged.
            if (isAlterSectionName)
            {
                sectionName = settingData.Name ?? "";
                sectionNode.Name = sectionName;
            }
            else
            {
                sectionName = parentNodeName;
            }

            sectionNode.NodeDataCollection = new ObservableCollection<NodeData>();
            foreach (var param in settingData?.ParamDatas)
            {
                if (isAlterSectionName)
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{parentNodeName}:{sectionName}:"));
                }
                else
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{sectionName}:"));
                }
            }
        }

        /// <summary>
        /// To get leaf node data 
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="settingDatas"> node data collection</param>
        /// <param name="parentNode">  Parent node object</param>
        private ObservableCollection<LeafNode> GetLeafNodesData(string parentNodeName,
            List<DravaDex.Models.SettingDataDifference> settingDatas, SectionNode parentNode)
        {
            // Creates one leaf per setting. A null setting name gives an empty leaf name and rows
            // like G::P.
            ObservableCollection<LeafNode> leafNodes = new ObservableCollection<LeafNode>();
            foreach (var settingData in settingDatas)
            {
                LeafNode leafNode = new LeafNode("", parentNode);
                //Leaf Node
                var leafNodeName = settingData.Name ?? "";
                leafNode.Name = leafNodeName;
                leafNode.NodeDataCollection = new ObservableCollection<NodeData>();
                foreach (var param in settingData?.ParamDatas)
                {
                    leafNode.NodeDataCollection.Add(
                        PrepareNodeData(param,
                            $"{parentNodeName}{leafNodeName}:"));
                }

                leafNodes.Add(leafNode);
            }

            return leafNodes;
        }

        /// <summary>
        /// To append setting data difference data to root node collection.
        /// </summary>
        /// <param name="nodeName"> Parent node name </param>
        /// <param name="settingDataDifference"> node data collection</param>
        private void AppendGeneralTypeDataToNodeCollection(string nodeName,
            DravaDex.Models.SettingDataDifference settingDataDifference)
        {
            // Adds the group only when it has parameters, with rows named group:param.
            if (settingDataDifference is not null)
            {
                if (settingDataDifference.ParamDatas?.Count > 0)
                {
                    ObservableCollection<NodeData> nodeDatas = new ObservableCollection<NodeData>();
                    foreach (var paramDatum in settingDataDifference.ParamDatas)
                    {
                        nodeDatas.Add(PrepareNodeData(paramDatum, nodeName + ":"));
                    }

                    AddGroupNodeToElementTree(nodeName, nodeDatas);
                }
            }
        }

        /// <summary>
        /// To prepare node data collection for leaf node.
        /// </summary>
        /// <param name="param"> node data object</param>
        /// <param name="leafNodeName"> Node Name </param>
        /// <returns></returns>
        private NodeData PrepareNodeData(DravaDex.Models.ParamDataDifference param, string leafNodeName = "")
        {
            // Builds the grid row from one DravaDex parameter difference, prefixing its name with
            // the tree path.
            return new NodeData()
            {
                Name = leafNodeName + param.Name,
                FirstValue = param.Value1,
                SecondValue = param.Value2,
                IsDifferent = param.IsDifference,
                IsInvalid1 = param.IsInvalid1,
                IsInvalid2 = param.IsInvalid2
            };
        }

        /// <summary>
        /// To order node positions.
        /// </summary>
        private void ReorderTreeViewCollectionBrisaRen()
        {
            // Groups listed here move to the front in this order, compared case-insensitively.
            List<string> nodeOrdering = new List<string>()
            {
                TypeIdentification,
                "System Parameters",
                "SCADA Communication",
                DnpConfiguration,
                "Record Length",
                "Setting Groups"
            };

            if (ElementTreeStructure is not null)
            {
                if (ElementTreeStructure[0].GroupNodes?.Count > 0)
                {
                    // Each found group is inserted at the next front slot and its old copy
                    // removed; the index of the old copy depends on whether it lay before or after
                    // that slot.
                    var count = 0;
                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (nodeIndex >= 0)
                        {
                            ElementTreeStructure?[0].GroupNodes
                                .Insert(count, ElementTreeStructure[0].GroupNodes[nodeIndex]);
                            if (count > nodeIndex)
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex);
                            }
                            else
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex + 1);
                            }

                            count++;
                        }
                    }

                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (item == Channels && nodeIndex >= 0)
                        {
                            var analogNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeAnalogInputs);
                            var externalNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeExternalInputs);
                            if (analogNodeIndex >= 0 && externalNodeIndex >= 0 &&
                                externalNodeIndex != analogNodeIndex + 1)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(analogNodeIndex + 1,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[externalNodeIndex]);
                                if (externalNodeIndex < analogNodeIndex)
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex);
                                }
                                else
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex + 1);
                                }
                            }
                        }

                        if (item == TypePmu && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypePmu);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                        else if (item == TypeCdr && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeCdr);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prepare Gui data
        /// </summary>
        private void PrepareViewDataFromFileService(QuadeVo.Models.DeviceDataDifference result)
        {
            // Same routing as the AlveTro and DravaDex overloads, here for the QuadeVo models from
            // the .sps comparison, ending with ReorderTreeViewCollectionBelleVo.
            foreach (var groupData in result.GroupDatas)
            {
                if (groupData.Name.ToUpper().StartsWith(TypeDnp.ToUpper()) ||
                    groupData.Name.ToUpper().StartsWith(TypeClass.ToUpper()))
                {
                    GroupNode dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    if (dnpClassSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(DnpConfiguration);
                        dnpClassSpecificNode = GetGroupLevelNodeFromElementTree(DnpConfiguration);
                    }

                    if (dnpClassSpecificNode != null)
                    {
                        SectionNode dnpClassNode = new SectionNode(groupData.Name, dnpClassSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(dnpClassNode.Name, dnpClassNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            dnpClassNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, dnpClassNode);
                        }

                        dnpClassSpecificNode.Sections.Add(dnpClassNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypePmu.ToUpper()))
                {
                    GroupNode pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    if (pmuSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypePmu);
                        pmuSpecificNode = GetGroupLevelNodeFromElementTree(TypePmu);
                    }

                    if (pmuSpecificNode != null)
                    {
                        SectionNode pmuNode = new SectionNode(groupData.Name, pmuSpecificNode);
                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(pmuNode.Name, pmuNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            pmuNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, pmuNode);
                        }

                        pmuSpecificNode.Sections.Add(pmuNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeCdr.ToUpper()))
                {
                    GroupNode CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    if (CdrSpecificNode == null)
                    {
                        AddGroupNodeToElementTree(TypeCdr);
                        CdrSpecificNode = GetGroupLevelNodeFromElementTree(TypeCdr);
                    }

                    if (CdrSpecificNode != null)
                    {
                        SectionNode CdrNode = new SectionNode(groupData.Name, CdrSpecificNode);

                        if (groupData.SettingDatas?.Count == 1 &&
                            groupData.SettingDatas?[0].Name.ToLower() == General)
                        {
                            SetSectionNodeData(CdrNode.Name, CdrNode, groupData.SettingDatas?[0], false);
                        }
                        else
                        {
                            CdrNode.LeafNodes =
                                GetLeafNodesData(groupData.Name + ":", groupData.SettingDatas, CdrNode);
                        }

                        CdrSpecificNode.Sections.Add(CdrNode);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeMeterGroups.ToUpper()))
                {
                    GroupNode meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    if (meterGroupNode == null)
                    {
                        AddGroupNodeToElementTree(TypeMeterGroups);
                        meterGroupNode = GetGroupLevelNodeFromElementTree(TypeMeterGroups);
                    }

                    if (meterGroupNode != null)
                    {
                        GetSectionLevelNodeData(groupData.Name, meterGroupNode, groupData.SettingDatas);
                    }
                }
                else if (groupData.Name.ToUpper().StartsWith(TypeIdentification.ToUpper()))
                {
                    // Identification groups become one section per setting, as in the other
                    // section-based overloads.
                    GroupNode idenitification = GetGroupLevelNodeFromElementTree(TypeIdentification);
                    if (idenitification == null)
                    {
                        AddGroupNodeToElementTree(TypeIdentification);
                        idenitification = GetGroupLevelNodeFromElementTree(TypeIdentification);
                    }

                    if (idenitification != null)
                    {
                        GetSectionLevelNodeData(groupData.Name, idenitification, groupData.SettingDatas);
                    }
                }
                else
                {
                    if (groupData.SettingDatas?.Count == 1 && groupData.SettingDatas?[0].Name.ToLower() == General)
                    {
                        AppendGeneralTypeDataToNodeCollection(groupData.Name, groupData.SettingDatas[0]);
                    }
                    else if (groupData.Name.ToUpper() == ChannelGroup || groupData.Name.ToUpper() == Element)
                    {
                    }
                    else
                    {
                        // Setting groups are matched case-sensitively, and each distinct name gets
                        // its own group node.
                        if (groupData.Name.StartsWith("Setting Group"))
                        {
                            GroupNode sgNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            if (sgNode == null)
                            {
                                AddGroupNodeToElementTree(groupData.Name);
                                sgNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            }

                            if (sgNode != null)
                            {
                                foreach (var setting in groupData.SettingDatas)
                                {
                                    // The exact QuadeVo SettingInfoDataDifference type gets a
                                    // section with one leaf per info entry; derived types do not
                                    // take this branch.
                                    if (setting.GetType() == typeof(QuadeVo.Models.SettingInfoDataDifference))
                                    {
                                        QuadeVo.Models.SettingInfoDataDifference settingInfoData =
                                            (QuadeVo.Models.SettingInfoDataDifference)setting;
                                        SectionNode sgMainNode = new SectionNode(setting.Name, sgNode);
                                        sgMainNode.LeafNodes = GetLeafNodesData(setting.Name + ":",
                                            settingInfoData.SettingInfoDatas,
                                            sgMainNode);
                                        sgNode.Sections.Add(sgMainNode);
                                    }
                                    else
                                    {
                                        // Any other setting becomes one section renamed to the
                                        // setting's name.
                                        GetSectionNodeData(groupData.Name, sgNode, setting);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Every other group gets its own top-level node holding one section
                            // per setting.
                            GroupNode channelGroupNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            if (channelGroupNode == null)
                            {
                                AddGroupNodeToElementTree(groupData.Name);
                                channelGroupNode = GetGroupLevelNodeFromElementTree(groupData.Name);
                            }

                            if (channelGroupNode is not null)
                            {
                                GetSectionLevelNodeData(groupData.Name, channelGroupNode, groupData.SettingDatas);
                            }
                        }
                    }
                }
            }

            // Ordering runs once, after all groups are built.
            ReorderTreeViewCollectionBelleVo();
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingData"> collection data </param>
        private void GetSectionNodeData(string parentNodeName, GroupNode parentNode,
            QuadeVo.Models.SettingDataDifference settingData)
        {
            // Wraps one QuadeVo setting in a section that SetSectionNodeData renames to the
            // setting's name.
            SectionNode sgMainNode = new SectionNode(parentNodeName, parentNode);
            SetSectionNodeData(parentNodeName, sgMainNode, settingData);
            parentNode.Sections.Add(sgMainNode);
        }

        /// <summary>
        /// To get section node from root node collection.
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="parentNode"> parent node object</param>
        /// <param name="settingDatas"> collection data </param>
        private void GetSectionLevelNodeData(string parentNodeName, GroupNode parentNode,
            List<QuadeVo.Models.SettingDataDifference> settingDatas)
        {
            // Creates one section per setting in list order; a null list throws.
            foreach (var settingData in settingDatas)
            {
                SectionNode meterSubNode = new SectionNode(parentNodeName, parentNode);
                SetSectionNodeData(parentNodeName, meterSubNode, settingData);
                parentNode.Sections.Add(meterSubNode);
            }
        }

        /// <summary>
        /// To set sectionnode data
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="sectionNode"> Section node object </param>
        /// <param name="settingData"> node data collection </param>
        /// <param name="isAlterSectionName"> Section name changes if true</param>
        private void SetSectionNodeData(string parentNodeName, SectionNode sectionNode,
            QuadeVo.Models.SettingDataDifference settingData, bool isAlterSectionName = true)
        {
            //Section
            string sectionName;
            // Renamed sections give rows parent:section:param; a kept name gives parent:param.
            if (isAlterSectionName)
            {
                sectionName = settingData.Name ?? "";
                sectionNode.Name = sectionName;
            }
            else
            {
                sectionName = parentNodeName;
            }

            sectionNode.NodeDataCollection = new ObservableCollection<NodeData>();
            foreach (var param in settingData?.ParamDatas)
            {
                if (isAlterSectionName)
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{parentNodeName}:{sectionName}:"));
                }
                else
                {
                    sectionNode.NodeDataCollection.Add(
                        PrepareNodeData(param, $"{sectionName}:"));
                }
            }
        }

        /// <summary>
        /// To get leaf node data 
        /// </summary>
        /// <param name="parentNodeName"> Parent node name </param>
        /// <param name="settingDatas"> node data collection</param>
        /// <param name="parentNode">  Parent node object</param>
        private ObservableCollection<LeafNode> GetLeafNodesData(string parentNodeName,
            List<QuadeVo.Models.SettingDataDifference> settingDatas, SectionNode parentNode)
        {
            // Creates one leaf per setting, with rows prefixed by the parent name (which ends in a
            // colon), the leaf name and another colon.
            ObservableCollection<LeafNode> leafNodes = new ObservableCollection<LeafNode>();
            foreach (var settingData in settingDatas)
            {
                LeafNode leafNode = new LeafNode("", parentNode);
                //Leaf Node
                var leafNodeName = settingData.Name ?? "";
                leafNode.Name = leafNodeName;
                leafNode.NodeDataCollection = new ObservableCollection<NodeData>();
                foreach (var param in settingData?.ParamDatas)
                {
                    leafNode.NodeDataCollection.Add(
                        PrepareNodeData(param,
                            $"{parentNodeName}{leafNodeName}:"));
                }

                leafNodes.Add(leafNode);
            }

            return leafNodes;
        }

        /// <summary>
        /// To append setting data difference data to root node collection.
        /// </summary>
        /// <param name="nodeName"> Parent node name </param>
        /// <param name="settingDataDifference"> node data collection</param>
        private void AppendGeneralTypeDataToNodeCollection(string nodeName,
            QuadeVo.Models.SettingDataDifference settingDataDifference)
        {
            // General settings with no parameters add no group.
            if (settingDataDifference is not null)
            {
                if (settingDataDifference.ParamDatas?.Count > 0)
                {
                    ObservableCollection<NodeData> nodeDatas = new ObservableCollection<NodeData>();
                    foreach (var paramDatum in settingDataDifference.ParamDatas)
                    {
                        nodeDatas.Add(PrepareNodeData(paramDatum, nodeName + ":"));
                    }

                    AddGroupNodeToElementTree(nodeName, nodeDatas);
                }
            }
        }

        /// <summary>
        /// To prepare node data collection for leaf node.
        /// </summary>
        /// <param name="param"> node data object</param>
        /// <param name="leafNodeName"> Node Name </param>
        /// <returns></returns>
        private NodeData PrepareNodeData(QuadeVo.Models.ParamDataDifference param, string leafNodeName = "")
        {
            // Copies values and flags from a QuadeVo parameter difference, prefixing the name with
            // the tree path.
            return new NodeData()
            {
                Name = leafNodeName + param.Name,
                FirstValue = param.Value1,
                SecondValue = param.Value2,
                IsDifferent = param.IsDifference,
                IsInvalid1 = param.IsInvalid1,
                IsInvalid2 = param.IsInvalid2
            };
        }

        /// <summary>
        /// To order node positions.
        /// </summary>
        private void ReorderTreeViewCollectionBelleVo()
        {
            // This list adds Summation Channels and Power Channels after System Parameters, so
            // those groups are placed right after it when present.
            List<string> nodeOrdering = new List<string>()
            {
                TypeIdentification,
                "System Parameters",
                "Summation Channels",
                "Power Channels",
                "SCADA Communication",
                DnpConfiguration,
                "Record Length",
                "Setting Groups"
            };

            if (ElementTreeStructure is not null)
            {
                if (ElementTreeStructure[0].GroupNodes?.Count > 0)
                {
                    // Uses the same insert-then-remove move to the front as the other reorder
                    // methods; count grows by one for each listed group found.
                    var count = 0;
                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (nodeIndex >= 0)
                        {
                            ElementTreeStructure?[0].GroupNodes
                                .Insert(count, ElementTreeStructure[0].GroupNodes[nodeIndex]);
                            if (count > nodeIndex)
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex);
                            }
                            else
                            {
                                ElementTreeStructure?[0].GroupNodes
                                    .RemoveAt(nodeIndex + 1);
                            }

                            count++;
                        }
                    }

                    foreach (var item in nodeOrdering)
                    {
                        var nodeIndex = ElementTreeStructure[0].GroupNodes.ToList()
                            .FindIndex(x => x.Name.ToUpper() == item.ToUpper());
                        if (item == Channels && nodeIndex >= 0)
                        {
                            var analogNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeAnalogInputs);
                            var externalNodeIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeExternalInputs);
                            if (analogNodeIndex >= 0 && externalNodeIndex >= 0 &&
                                externalNodeIndex != analogNodeIndex + 1)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(analogNodeIndex + 1,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[externalNodeIndex]);
                                if (externalNodeIndex < analogNodeIndex)
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex);
                                }
                                else
                                {
                                    ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections
                                        .RemoveAt(externalNodeIndex + 1);
                                }
                            }
                        }

                        if (item == TypePmu && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypePmu);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                        else if (item == TypeCdr && nodeIndex >= 0)
                        {
                            var locationIndex = ElementTreeStructure[0].GroupNodes[nodeIndex].Sections.ToList()
                                .FindIndex(x => x.Name.ToUpper() == TypeCdr);
                            if (locationIndex > 0)
                            {
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.Insert(0,
                                    ElementTreeStructure[0].GroupNodes[nodeIndex].Sections[locationIndex]);
                                ElementTreeStructure?[0].GroupNodes[nodeIndex].Sections.RemoveAt(locationIndex + 1);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Search Option Implementation
        /// <summary>
        /// To prepare regex pattern.
        /// </summary>
        /// <returns> prepared regex pattern </returns>
        private Regex GetSearchPattern()
        {
            // Turns the user's text into a wildcard match anywhere in a value. The text is wrapped
            // in asterisks and escaped so that other regex characters are literal; then \* becomes
            // .* and \? becomes any single character. For example, volt*a becomes ^.*volt.*a.*$,
            // which matches Bus Voltage because IgnoreCase is set.
            string regexPattern = "*" + SearchPatternEntered + "*";
            Regex argsPattern =  new Regex("^" + Regex.Escape(regexPattern).Replace("\\*", ".*").Replace("\\?", ".") + "$",RegexOptions.IgnoreCase);
            return argsPattern;
        }

        /// <summary>
        /// To filter collection based on regex pattern.
        /// </summary>
        private void SearchParamNameBasedOnPattern()
        {
            // Regathers all selected rows first, without refreshing the view, so each search
            // starts from the tree rather than from an earlier trimmed result.
            UpdatedNodeCollection(false);
            if (NodeDataCollection.Count > 0)
            {
                _argsPattern = GetSearchPattern();
                // Walks backwards so that removing a row does not shift the indices still to be
                // visited. A row stays if its name, first value or second value matches, checked
                // in that order; nulls are tested as empty text.
                for (var index = NodeDataCollection.Count - 1; index >= 0; index--)
                {
                    var match = _argsPattern.Match(NodeDataCollection[index].Name ?? "");
                    // A match of length 0 is treated as no match, so the next field is tried.
                    if (match.Length == 0)
                    {
                        match = _argsPattern.Match(NodeDataCollection[index].FirstValue ?? "");
                    }

                    if (match.Length == 0)
                    {
                        match = _argsPattern.Match(NodeDataCollection[index].SecondValue ?? "");
                    }

                    if (match.Length == 0)
                    {
                        NodeDataCollection.Remove(NodeDataCollection[index]);
                    }
                }
            }
        }
        #endregion
        #region Progress Window helper
        /// <summary>
        /// To create/reuse progress window dialog.
        /// </summary>
        /// <param name="header"> To display header on progress dialog</param>
        private ProgressWindowViewModel GetImportDialogInstance(string header = "")
        {
            Task.Yield();
            // Reuses one progress view model across exports, so its header and value are
            // overwritten each time.
            if (ProgressWindowViewmodel == null)
            {
                ProgressWindowViewmodel = new ProgressWindowViewModel();
            }

            // Export starts at 80, shown both as the bar value and as the percentage text;
            // SaveNodeDetails raises it to 100 only on success.
            ProgressWindowViewmodel.ProgressValue = 80;
            ProgressWindowViewmodel.ImportPercentage = "80";
            // An empty header keeps whatever header the reused instance already shows, such as the
            // result text of the previous export.
            if (header != "")
            {
                ProgressWindowViewmodel.ImportDialogHeader = header;
            }

            return ProgressWindowViewmodel;
        }
        #endregion
    }
}
