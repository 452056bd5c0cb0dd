/*
 * Extracts code version, outlet id and table number from a scanned QR payload using a
 * version-prefixed pattern. The last regex match is split on dots into its parts, and any blank
 * input, non-matching text or conversion error yields null, with errors logged as warnings.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering.Model.QrCode;

namespace SyveTor.DigitalOrdering.Utils
{
	public static class QrCodeParser
	{
		/// <summary>
		/// Group 1 captures digits, a dot, digits, a dot and the rest of the line, so the split
		/// always yields at least three parts when the pattern matches.
		/// </summary>
		private static readonly string _payloadPattern = @"v(\d+\.\d+\.(.*))";

		public static TsrQrCodeResult ParseTsrQrCode(string payload)
		{
			if (!string.IsNullOrWhiteSpace(payload))
			{
				try
				{
					MatchCollection matches = Regex.Matches(payload, _payloadPattern);
					if (matches.Count == 0)
					{
						return null;
					}

					// The last match wins; for "abc v2.15.A3" group 1 is "2.15.A3", giving version
					// "2", outlet 15, table "A3". A table part containing dots keeps only the
					// piece before its first dot.
					Match match = matches.Cast<Match>().Last();
					if (!match.Success)
					{
						return null;
					}

					string[] rawData = match.Groups[1].Value.Split('.');
					if (rawData != null && rawData.Length >= 3)
					{
						// Convert.ToInt32 throws OverflowException for an outlet id too large for
						// int; that is caught below and null is returned.
						return new TsrQrCodeResult
						{
							CodeVersion = rawData[0],
							OutletId = Convert.ToInt32(rawData[1]),
							TableNumber = rawData[2]
						};
					}
				}
				catch (Exception e)
				{
					LpLogger.LOG_W($"QR code parsing failed. Initial value: {payload}, Exception message: {e.Message}");
				}
			}

			return null;
		}
	}
}
