/*
 * Data record of one approval signature: numeric code, signer name, signing time, document code
 * and signature text, with no logic.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public class AssinaturasAprovacao
    {
        public int Codigo { get; set; }
        public string NomeUsuario { get; set; }
        public DateTime DataAssinatura { get; set; }
        public string CodigoDocumento { get; set; }
        public string Assinatura { get; set; }
    }
}
