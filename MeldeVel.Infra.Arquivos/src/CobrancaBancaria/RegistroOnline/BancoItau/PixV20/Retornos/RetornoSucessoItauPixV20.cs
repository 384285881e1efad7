/*
 * Plain data classes hold a Pix charge response: the charge's status, calendar, debtor, amount,
 * key and a list of received payments, each of which can carry its own list of returns. Almost
 * every value is kept as raw text or decimal. Only two read-only properties convert timestamp
 * strings into DateTime, and they do it the same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20.Retornos
{
    /// <summary>
    /// Root object; it links to its nested parts only through the properties below.
    /// </summary>
    public class RetornoSucessoItauPixV20
    {
        public string Status { get; set; }
        public CalendarioPixItauV20 Calendario { get; set; }
        public string Location { get; set; }
        public string TextoImagemQRcode { get; set; }
        public string Pix_link { get; set; }
        public string Emv { get; set; }
        public string Imagem_base64 { get; set; }
        public string Txid { get; set; }
        public int Revisao { get; set; }
        public PagadorPixItauV20 Devedor { get; set; }
        public ValorPixItauV20 Valor { get; set; }
        /// <summary>
        /// Each received payment also holds its own Devolucoes list, so returns sit two levels
        /// below the charge.
        /// </summary>
        public List<PixItauV20> Pix { get; set; }
        public string Chave { get; set; }
        public string SolicitacaoPagador { get; set; }
    }
    public class PagadorPixItauV20
    {
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string Nome { get; set; }
    }

    public class CalendarioPixItauV20
    {            
        /// <summary>
        /// Calendar values stay as raw strings; none of them is parsed here.
        /// </summary>
        public string Criacao { get; set; }
        public string Expiracao { get; set; }
        public string DataDeVencimento { get; set; }
        public string ValidadeAposVencimento { get; set; }
    }

    public class ValorPixItauV20
    {
        /// <summary>
        /// A decimal keeps cents exact, so 10.10 stays 10.10 rather than a binary approximation.
        /// </summary>
        public decimal Original { get; set; }        
    }

    public class PixItauV20
    {
        public string EndToEndId { get; set; }
        public string TxId { get; set; }
        public decimal Valor { get; set; }
        public PagadorPixItauV20 Pagador { get; set; }
        public string InfoPagador { get; set; }
        /// <summary>
        /// Raw payment time and the only input to DataPagamento; after cleanup it must match
        /// yyyy-MM-dd HH:mm:ss exactly.
        /// </summary>
        public string Horario { get; set; }
        public DateTime DataPagamento
        {
            get
            {
                // Drops the "T", a trailing "Z" and any fraction, so "2024-01-05T10:20:30.123Z"
                // parses as 2024-01-05 10:20:30.
                string aux = Horario?.Replace("T", " ").Replace("Z", string.Empty).Split('.')[0];
                // An empty or null time yields DateTime.MinValue, since Convert.ToDateTime(null)
                // returns it; any other layout makes ParseExact throw.
                return !string.IsNullOrEmpty(aux)
                    ? DateTime.ParseExact(aux, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                    : Convert.ToDateTime(null);
            }            
        }        

        public List<DevolucaoPixItauV20> Devolucoes { get; set; }

    }

    public class DevolucaoPixItauV20
    {
        public string Id { get; set; }
        public string RtrId { get; set; }
        public decimal Valor { get; set; }
        public HorarioPixItauV20 Horario { get; set; }
        public string Status { get; set; }
    }
    /// <summary>
    /// Wraps the request time of a return, parsed by DataSolicitacao.
    /// </summary>
    public class HorarioPixItauV20
    {
        public string Solicitacao { get; set; }
        public DateTime DataSolicitacao
        {
            get
            {
                // As in DataPagamento, the "T", a trailing "Z" and any fraction are removed here.
                string aux = Solicitacao?.Replace("T", " ").Replace("Z", string.Empty).Split('.')[0];
                // A trailing offset survives cleanup, so "2024-03-01T08:00:00-03:00" becomes
                // "2024-03-01 08:00:00-03:00" and ParseExact throws. The parsed DateTime has an
                // unspecified Kind, because removing "Z" drops its UTC marker.
                return !string.IsNullOrEmpty(aux)
                    ? DateTime.ParseExact(aux, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                    : Convert.ToDateTime(null);
            }
        }        
    }
}
