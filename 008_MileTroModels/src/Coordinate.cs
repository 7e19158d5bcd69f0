/*
 * Immutable integer point for area outlines. It can be built from text, doubles or ints, and
 * converts implicitly to and from a list of ints.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;
using System;
using System.Diagnostics.Contracts;

namespace MileTro.Models
{
	public class Coordinate : ICoordinate
	{
		public Coordinate(string x, string y)
		{
			Contract.Requires<ArgumentNullException>(!String.IsNullOrWhiteSpace(x));
			Contract.Requires<ArgumentNullException>(!String.IsNullOrWhiteSpace(y));

			// Parses as a double and then casts, so "12.9" becomes 12 and "-3.7" becomes -3;
			// parsing uses the current culture.
			this.X = (int)Double.Parse(x);
			this.Y = (int)Double.Parse(y);
		}

		public Coordinate(double x, double y)
		{
			this.X = (int)x;
			this.Y = (int)y;
		}

		public Coordinate(int x, int y)
		{
			this.X = x;
			this.Y = y;
		}

		public int X
		{
			get;
		}

		public int Y
		{
			get;
		}

		public override string ToString()
		{
			return String.Format("[\"{0}\",\"{1}\"]", this.X, this.Y);
		}

		public static implicit operator List<int>(Coordinate coord)
		{
			Contract.Requires<ArgumentNullException>(!(coord == null));
			return new List<int> { coord.X, coord.Y };
		}

		public static implicit operator Coordinate(List<int> list)
		{
			Contract.Requires<ArgumentNullException>(!(list == null));
			// Missing items become -1, so [7] gives (7, -1) and [] gives (-1, -1); items after the
			// second are ignored.
			return (list.Count > 1 ? new Coordinate(list[0], list[1]) : list.Count > 0 ? new Coordinate(list[0], -1) : new Coordinate(-1, -1));
		}
	}
}
