using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    /// <summary>
    /// The business-partner form that the slip list opens through the orange arrow; ClassId is the
    /// linked-object type handed to the client.
    /// </summary>
    internal static class FormCentralDeParceiroPermissoes
    {
        public const int ClassId = (int)BoLinkedObject.lf_BusinessPartner;
    }

    /// <summary>
    /// The receivables form that the slip list opens through the orange arrow of its receivable code.
    /// </summary>
    internal static class FormContasReceber
    {
        public const int ClassId = (int)BoLinkedObject.lf_ContasReceber;
    }
}
