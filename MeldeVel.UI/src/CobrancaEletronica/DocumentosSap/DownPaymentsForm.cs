/*
 * Form class binding the DownPayment document object to DownPaymentsFormId through the
 * DocumentFormSystem base constructor.
 */
using MeldeVel.Dominio.Sbo.Documentos;
using System.Xml.Serialization;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    public class DownPaymentsForm : DocumentFormSystem
    {
        public DownPaymentsForm() : base(ObjetoDeDocumentoEnum.DownPayment, TipoDeDocumentoUnicoId.DownPaymentsFormId)
        {
        }

    }
}
