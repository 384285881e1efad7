/*
 * Carries one webhook result back to the caller: the document id, payment status and dates,
 * barcode, notes and the raw message JSON.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.WebHook
{
    public class DocumentoWebHook: IDocumento
    {
        public DocumentoWebHook()
        {
            // Both are created here so code filling a document can add to ErrosRegistro without a
            // null check, as the FitBank poll does.
            OcorrenciaCobranca = new OcorrenciaCobranca();
            ErrosRegistro = new List<string>();
        }
        
        
        public string Id { get; set; }
        public StatusDeBoletoEnum StatusRegistro { get; set; }
        public SituacaoDaOcorrenciaEnum StatusPagamento { get; set; } 
        public OcorrenciaCobranca OcorrenciaCobranca { get; set; }
        public string Observacoes { get; set; }
        public List<string> ErrosRegistro { get; set; }
        public string LinkUrl { get; set; }
        public string LinhaDigitavel { get; set; }
        public string CodigoDeBarras { get; set; }
        public DateTime? DataPagmento { get; set; }
        public DateTime? DataVencimentoPagmento { get; set; }
        /// <summary>
        /// Holds the message body as received, set before the body is interpreted.
        /// </summary>
        public string JsonRetorno { get; set; }
    }
}
