/*
 * Deserialization target for a successful payment submission. The converter returns Data when
 * present, otherwise the object itself. StatusPagamento, CodPagamento, lot, type, amount and date
 * are copied onto the document, and CodPagamento becomes the protocol used by later queries.
 */
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau.SisPagV10.Retornos
{
    public class RetornoSucessoSisPagItauV10
    {
        public RetornoSucessoSisPagItauV10 Data { get; set; }
        public string StatusPagamento { get; set; }
        public string CodPagamento { get; set; }
        public string numero_lote { get; set; }
        public string numero_lancamento { get; set; }
        public string tipo_pagamento { get; set; }
        public DateTime data_pagamento { get; set; }
        public decimal valor_pagamento { get; set; }
        public string referencia_empresa { get; set; }
        public string identificacao_comprovante { get; set; }
        public string informacoes_entre_usuarios { get; set; }
        public string txid { get; set; }
        public PagadorSisPagItauV10 pagador { get; set; }
        public RecebedorSisPagItauV10 recebedor { get; set; }
    }
}
