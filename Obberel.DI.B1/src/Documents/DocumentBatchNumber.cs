namespace Obberel.DI.B1.Documents
{
    /// <summary>
    /// Accessible only within this assembly; it has no fields, so instances carry no data.
    /// </summary>
    class DocumentBatchNumber
    {
        public DocumentBatchNumber()
        {

        }
    }
}
