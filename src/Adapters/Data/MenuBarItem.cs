/*
 * Wraps a PlaceData record and exposes its fields as read-only properties for display, along with
 * a separately set distance that is formatted into a short text label. UpdateData swaps in a new
 * record so the same item object can show fresh data, while the Distance value is kept and is not
 * reset by the swap.
 */
using System.Collections.Generic;
using LorraTec.Modules.WebService.ReceiveObjects;

namespace LorraTec.Adapters.Data {
	public class MenuBarItem {

		private PlaceData _data;

		public int Id {
			get {
				return _data.Id;
			}
		}
		public int Likes {
			get {
				return _data.Likes;
			}
		}
		public int Servings {
			get {
				return _data.Servings;
			}
		}
		/// <summary>
		/// When the record carries no latitude, the getter returns 1 instead of casting null;
		/// Longitude below does the same.
		/// </summary>
		public double Latitude {
			get {
				if (_data.Latitude != null)
				{
					return (double)_data.Latitude;
				}
				return 1;
			}
		}
		public double Longitude {
			get {
				if (_data.Longitude != null)
				{
					return (double)_data.Longitude;
				}
				return 1;
			}
		}

		/// <summary>
		/// Distance can only be set from outside and is read only by GetDistanceString, which
		/// treats it as metres.
		/// </summary>
		public int Distance {
			private get;
			set;
		}

		public string City {
			get {
				return _data.City;
			}
		}
		public string Phone {
			get {
				return _data.Phone;
			}
		}
		public string Title {
			get {
				return _data.Title;
			}
		}
		public string Drinks {
			get {
				return _data.Drinks;
			}
		}
		public string Address {
			get {
				return _data.Address;
			}
		}
		public string Website {
			get {
				return _data.Website;
			}
		}
		public string Description {
			get {
				return _data.Description;
			}
		}
		public string WorkingHours {
			get {
				return _data.WorkingHours;
			}
		}
		public bool IsEditorsChoice {
			get {
				return _data.IsEditorsChoice;
			}
		}

		public List<Pic> Images {
			get {
				return _data.Pics;
			}
		}

		public MenuBarItem(PlaceData data) {
			_data = data;
		}

		public void UpdateData(PlaceData newData) {
			_data = newData;
		}


		/// <summary>
		/// A Distance of 0 gives "-", and values under 1000, negatives included, get an "m" suffix.
		/// Larger values are turned into kilometres and rounded to two decimals, so 1234 gives
		/// 1.234 and then "1.23km".
		/// </summary>
		public string GetDistanceString() {
			if (Distance == 0)
			{
				return "-";
			}
			if (Distance < 1000)
			{
				return Distance + "m";
			}
			return System.Math.Round((double)(Distance / 1000.0), 2) + "km";
		}
	}
}
