/*
 * Describes one clickable area of a catalogue image: its name, title, callout and page, a shape
 * code and its outline points. The constructor starts Coordinates as an empty list. Coords
 * reshapes those points into [x, y] pairs on every read and ignores writes.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Contracts;
using System;

namespace MileTro.Models
{
	public class AreaModel : IAreaModel
	{
		public AreaModel()
		{
			Coordinates = new List<Coordinate>();
		}

		public string Name { get; set; }

		/// <summary>
		/// Contains the title value when parsing the TIF file
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Contains the callout value when parsing the TIF file
		/// </summary>
		public string Callout { get; set; }

		/// <summary>
		/// Contains the page value when parsing the TIF file
		/// </summary>
		public string PageNumber { get; set; }

		public string Type { get; set; }

		/// <summary>
		/// Parses the Type value to determine area's shape
		/// </summary>
		public string Shape
		{
			get
			{
				// "1" maps to "poly" and "2" maps to "circle"; a blank value gives an empty
				// string, and any other value, such as "rect", is passed through.
				if (String.IsNullOrWhiteSpace(Type))
					return string.Empty;
				else if (Type.Equals("1"))
					return "poly";
				else if (Type.Equals("2"))
					return "circle";

				return Type;
			}
		}

		/// <summary>
		/// Coordinates of the area
		/// </summary>
		public List<List<int>> Coords { get { return Coordinates.Select(sel => new List<int> { sel.X, sel.Y }).ToList(); } set{} }
		public List<Coordinate> Coordinates { get; set; }
		List<ICoordinate> IAreaModel.Coordinates { get { return Coordinates?.ToList<ICoordinate>(); } set { Coordinates = value != null ? value.Cast<Coordinate>().ToList() : null; } }

		public static List<Coordinate> Convert(List<List<int>> source)
		{
			Contract.Requires<ArgumentNullException>(!(source == null));
			// Each inner list goes through Coordinate's implicit conversion, so [5] becomes (5,
			// -1) and an empty list becomes (-1, -1).
			return source.Select(src => (Coordinate)src).ToList();
		}
	}
}
