/*
 * Holds a list of destinations as a property whose setter goes through the base class's
 * SetProperty.
 */
namespace FenveMex
{
	using System.Collections.Generic;

	using FenveMex.Models;
	using FenveMex.ViewModels;

	public class DestinationContentViewModel : ViewModelBase
	{
		private List<Destination> _Source;
		public List<Destination> Source
		{
			get
			{
				return _Source;
			}
			set
			{
				SetProperty(ref _Source, value);
			}
		}
	}
}
