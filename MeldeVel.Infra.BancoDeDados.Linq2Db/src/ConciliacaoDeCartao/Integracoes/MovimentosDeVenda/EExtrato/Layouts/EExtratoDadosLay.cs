/*
 * Describes one semicolon-separated data line read with FileHelpers, mapping columns to fields in
 * declaration order. Only `Data` is converted on reading, and every other column is kept as raw
 * text for later parsing.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Layouts
{
    [DelimitedRecord(";")]
    public class EExtratoDadosLay
    {
        /// <summary>
        /// The text must be a four-digit year, a two-digit month and a two-digit day with no
        /// separators. Text in any other shape makes FileHelpers raise a conversion error for that
        /// line.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime Data;
        public string Nsu;       
        public string Autorizacao;
        public string NsuTef;
        public string Tid;       
        public string Valor;        
        public string Plano;        
        public string Parcela;       
        public string Rede;       
        public string Bandeira;        
        public string Loja;       
        public string Estabelacimento;
        public string Cliente;
        public string Caixa;
        public string Produto;
    }
}
