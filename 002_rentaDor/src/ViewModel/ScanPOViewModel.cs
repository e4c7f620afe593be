/*
 * Builds the computer list for a software scan from the names in
 * MainWindowViewModel.SelectedComputers and tracks which computer is current. Each computer starts
 * with an empty program collection. The constructor is the only place the list is filled, and the
 * view follows changes through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.ViewModel;
using Settings;

namespace rentaDor.ViewModel
{
	internal class ScanPOViewModel : INotifyPropertyChanged
	{
		private RangeEnabledObservableCollection<rentaDor.Model.ScanPOInfo> _computers;

		private rentaDor.Model.ScanPOInfo _currentComputer;

		public RangeEnabledObservableCollection<rentaDor.Model.ScanPOInfo> Computers
		{
			get
			{
				return this._computers;
			}
			set
			{
				this._computers = value;
				this.OnPropertyChanged("Computers");
			}
		}

		public rentaDor.Model.ScanPOInfo CurrentComputer
		{
			get
			{
				return this._currentComputer;
			}
			set
			{
				this._currentComputer = value;
				this.OnPropertyChanged("CurrentComputer");
			}
		}

		public ScanPOViewModel()
		{
			List<rentaDor.Model.ScanPOInfo> list = new List<rentaDor.Model.ScanPOInfo>();
			foreach (string selectedComputer in MainWindowViewModel.SelectedComputers)
			{
				list.Add(new rentaDor.Model.ScanPOInfo()
				{
					ComputerName = selectedComputer,
					Programs = new RangeEnabledObservableCollection<rentaDor.Model.Program>()
				});
			}
			// The whole list is built first and then added with a single InsertRange call, not one
			// Add per computer.
			this.Computers = new RangeEnabledObservableCollection<rentaDor.Model.ScanPOInfo>();
			this.Computers.InsertRange(list);
			// With no selected computers, a blank ScanPOInfo becomes the current item, so
			// CurrentComputer is not null after construction. Otherwise the first computer is
			// selected.
			if (this.Computers.Count <= 0)
			{
				this.CurrentComputer = new rentaDor.Model.ScanPOInfo();
				return;
			}
			this.CurrentComputer = this.Computers[0];
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// This event is raised with a null sender, which is the form WPF uses to notify bindings
		/// on static properties. This class never raises it itself.
		/// </summary>
		public static event PropertyChangedEventHandler StaticPropertyChanged;

		public static void OnStaticPropertyChanged(string name)
		{
			if (ScanPOViewModel.StaticPropertyChanged != null)
			{
				ScanPOViewModel.StaticPropertyChanged(null, new PropertyChangedEventArgs(name));
			}
		}
	}
}
