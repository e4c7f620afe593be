/*
 * Saves network-scan results into the inventory database on a background worker and then reports
 * the outcome in Telerik dialogs. DoWork picks which items to save from an integer operation code,
 * creates a database record for each picked computer that has none, and stops adding new ones once
 * the licence computer limit is reached. It passes a two-element list to RunWorkerCompleted. That
 * method branches on the list to show either an alert or a confirm that asks whether to start
 * software inventory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using rentaDor.Abstractions.BaseClass;
using rentaDor.Data.Model;
using rentaDor.Model;
using rentaDor.Properties;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;

namespace rentaDor.Implementations.SaveLong {
   public class SaveLongNetInfo : SaveDataLongBase<ScanNetInfo> {
        /// <summary>
        /// Closed handler for the confirm dialog that offers software inventory of the saved
        /// computers; in the no-limit path the confirm is shown only when this is attached.
        /// </summary>
        public EventHandler<WindowClosedEventArgs> ConfirScanPORunOnClosed;
        #region Private Functions

        /// <summary>
        /// Rebuilds the cache of computer names already in the database, copying only the name of
        /// each record.
        /// </summary>
        protected override void InitDataInDb() {
            IEnumerable<ScanNetInfo> computers = repository.ComputerOperations.Computers.Select(computer => new ScanNetInfo { ComputerName = computer.Name });
            DataCollectionInBD = new List<ScanNetInfo>();
            DataCollectionInBD.AddRange(computers);
        }

        protected override void WorkerSaveData_DoWork(object sender, DoWorkEventArgs e) {
            // The argument must be a boxed int: 0 saves every item, 1 saves only selected ones,
            // and any other value saves nothing and returns [0, 0].
            var operation = (int)e.Argument;
             switch (operation) {
                  case 0:
                     // BeforeStart is raised only for the save-all operation.
                     BeforeStart?.Invoke();
                     break;
                  
             }

             SaveMessageAction?.Invoke();
             // Counts items that were saved or were already in the database; the second variable
             // becomes 1 once any new computer is refused by the licence limit.
             var selectComputerCount = 0;
             var licenceOutOfComputerCountLimit = 0;
             foreach (var itItem in DataCollection) {
                  var saveflag = false;
                  switch (operation) {
                     case 0:
                        saveflag = true;
                        break;
                     case 1:
                        saveflag = itItem.IsSelected;
                        break;
                  }
                  if (!saveflag) {
                     continue;
                  }
                  // A limit of -1 means unlimited. The repository count is re-queried for every
                  // item, so each check uses the current stored count; for example, with a limit
                  // of 5 and 5 stored computers, the else branch is taken.
                  if(MainWindowViewModel.CurretSecurityKey.NumberComputers == -1 || repository.ComputerOperations.Computers.Count() < MainWindowViewModel.CurretSecurityKey.NumberComputers)
                  {
                      selectComputerCount++;
                      try {
                          // Existing records are left untouched; only unknown names get a new
                          // record.
                          var computer = repository.ComputerOperations.GetComputerByName(itItem.ComputerName);
                          if (computer == null) {
                              // A new record gets blank text fields, AgentStatusId 0 and
                              // ComputerStatus 2.
                              repository.ComputerOperations.CreateOrUpdateComputerByName(new Data.Model.Computer {
                                  Name = itItem.ComputerName,
                                  ProcessorType = "",
                                  LastupdateAt = DateTime.Now,
                                  AgentStatusId = 0,
                                  MACAdress = "",
                                  CountryCode = "",
                                  OsInfo = "",
                                  ComputerStatus = 2
                              }, false);
                              // Marks the row as recorded so the list shows it without a rescan.
                              itItem.BDStatus = Resources.Message_Yes;
                          }
                      }
                      catch (Exception ex) {
                          // The message is kept only in a local variable; the item is no longer
                          // counted, and the loop continues with the next item.
                          var rezult = ex.Message;
                          selectComputerCount--;
                      }
                  }
                  else
                  {
                      // At the limit, computers already in the database still count as saved,
                      // while new ones are deselected and raise the limit flag.
                      var computer = repository.ComputerOperations.GetComputerByName(itItem.ComputerName);
                      if (computer == null)
                      {
                          licenceOutOfComputerCountLimit = 1;
                          itItem.IsSelected = false;
                      }
                      else {
                          selectComputerCount++;
                      }
                  }
             }
             AfterStart?.Invoke();
             // Result layout: index 0 is the saved count and index 1 is the limit flag (0 or 1).
             var res = new List<int> { selectComputerCount, licenceOutOfComputerCountLimit };
             e.Result = res;
             
             // Refreshes the name cache so it includes the records created above.
             InitDataInDb();
        }

        protected override void WorkerSaveData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            BeforeCompleted?.Invoke();
            var result = e.Result as List<int>;
         
            // Flag 0 with count 0 shows a nothing-saved alert, and flag 0 with a positive count
            // offers inventory. Flag 1 with count 0 shows a limit alert, and flag 1 with a
            // positive count offers inventory with a partial-save notice.
            switch (result[1]) {
                case 0:
                    if (result[0] == 0)
                    {
                        RadWindow.Alert(new DialogParameters {
                            Theme = new Windows8TouchTheme(),
                            Owner = System.Windows.Application.Current.MainWindow,
                            DialogStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                            Header = Resources.Message_SavingData,
                            Content = new ContentPresenter { Content = Resources.MessageError_ComputersForSaveError },
                            Closed = AlertOnClosed.Invoke
                        });
                    }
                    else
                    {
                        // Without a subscribed handler, no dialog is shown after a successful
                        // save.
                        if (ConfirScanPORunOnClosed != null)
                            RadWindow.Confirm(new DialogParameters
                            {
                                Theme = new Windows8TouchTheme(),
                                Owner = System.Windows.Application.Current.MainWindow,
                                DialogStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                                Header = Resources.Message_SoftwareInventorisation,
                                Content = new ContentPresenter {
                                    Content = $"{Resources.Message_ComputerSaveSucces}\n{Resources.Message_ComputerSaveSuccesIsBeginInvent1}\n{Resources.Message_ComputerSaveSuccesIsBeginInvent2}"
                                },
                                Closed = ConfirScanPORunOnClosed.Invoke,
                                CancelButtonContent = Resources.Message_No,
                                OkButtonContent = Resources.Message_Yes
                            });
                        
                    }

                 break;
                case 1:
                    if (result[0] == 0) {
                        RadWindow.Alert(new DialogParameters {
                            Theme = new Windows8TouchTheme(),
                            Owner = System.Windows.Application.Current.MainWindow,
                            DialogStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                            Header = Resources.Message_SavingData,
                            Content = new ContentPresenter { Content = "Достигнут предел количества компьютеров\nв базе данных для текущей лицензии dordeRex Inventory.\nКомпьютеры не были сохранены в базу данных." },
                            Closed = AlertOnClosed.Invoke
                        });
                        // Only this branch clears the main window's busy indicator and re-enables
                        // the grid here.
                        MainWindowViewModel.MainBusyIndicatorEnabled = false;
                        MainWindowViewModel.MainBusyIndicatorContent = "";
                        MainWindowViewModel.MainGridEnabled = true;
                    } else {
                        RadWindow.Confirm(new DialogParameters {
                            Theme = new Windows8TouchTheme(),
                            Owner = System.Windows.Application.Current.MainWindow,
                            DialogStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                            Header = Resources.Message_SoftwareInventorisation,
                            Content = new ContentPresenter {
                                Content = "Достигнут предел количества компьютеров\nв базе данных для текущей лицензии dordeRex Inventory.\nНе все компьютеры были сохранены в базу данных.\nПровести инвентаризацию программного обеспечения\nсохраненных данных компьютеров?"
                            },
                            Closed = ConfirScanPORunOnClosed.Invoke,
                            CancelButtonContent = "Нет",
                            OkButtonContent = "Да"
                        });
                        
                    }
                    break;
            }

            // Raised after every branch.
            AfterCompleted?.Invoke();
        }

        #endregion
    }
}
