namespace SyveTor.DigitalOrdering.Model.QrCode
{
    /// <summary>
    /// What a table-service QR code holds: its format version, the outlet and the table.
    /// </summary>
    public class TsrQrCodeResult
    {
        public string CodeVersion { get; set; }

        public int OutletId { get; set; }

        public string TableNumber { get; set; }
    }
}
