using System;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class TermsArchiveModel: BaseModel, ITermsArchiveModel
	{
		/// <inheritdoc />
		public string Type { get; set; }

		/// <inheritdoc />
		public string Version { get; set; }

		/// <inheritdoc />
		public string Language { get; set; }

		/// <inheritdoc />
		public string Content { get; set; }

		/// <inheritdoc />
		public string ContentHash { get; set; }
	}
}
