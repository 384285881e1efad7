/*
 * Defines the shapes that Banco do Brasil PIX V1.0 replies are deserialized into. One error model
 * normalises a code and message from several possible JSON fields. The success model nests the
 * calendar, debtor, amount, received PIX payments and their refunds. Two properties turn the
 * bank's ISO-style timestamp strings into DateTime values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10.Retornos
{
    public class ErroBancoDoBrasilPixV10
    {
        public string Codigo { get; set; }

        public string Versao { get; set; }

        public string Mensagem { get; set; }

        public string Ocorrencia { get; set; }
    }

    /// <summary>
    /// Covers both API errors (codigo/mensagem) and OAuth errors (error/error_description),
    /// exposing one code and one message whichever shape arrived.
    /// </summary>
    public class RetornoErroBancoDoBrasilPixV10
    {
        private string _codigo;

        private string _mensagem;

        public RetornoErroBancoDoBrasilPixV10()
        {
            Erros = new List<ErroBancoDoBrasilPixV10>();
        }

        /// <summary>
        /// Integer round-trip strips leading zeros, for example "0042" becomes "42". Non-numeric or
        /// out-of-range text falls back to the raw string. With _codigo empty and error null,
        /// Convert.ToInt32 of a null string gives 0, so the result is "0".
        /// </summary>
        public string codigo
        {
            get
            {
                if (!string.IsNullOrEmpty(_codigo))
                {
                    try
                    {
                        return Convert.ToInt32(_codigo).ToString();
                    }
                    catch
                    {
                        return _codigo;
                    }
                }
                else
                {
                    try
                    {
                        return Convert.ToInt32(this.error).ToString();
                    }
                    catch
                    {
                        return this.error;
                    }
                }
            }
            set { _codigo = value; }
        }

        public string mensagem
        {
            // Precedence: explicit mensagem, then OAuth error_description, then message. If all
            // are empty, the result is message as is, which may be null.
            get { return !string.IsNullOrEmpty(_mensagem) ? _mensagem : !string.IsNullOrEmpty(this.error_description) ? this.error_description : this.message; }
            set { _mensagem = value; }
        }

        /// <summary>
        /// A public field rather than a property, unlike the other members.
        /// </summary>
        public string parametro;

        public string error { get; set; }
        public string error_description { get; set; }
        public string message { get; set; }
        public bool ErroToken { get; set; }

        public List<ErroBancoDoBrasilPixV10> Erros { get; set; }
    }


public class RetornoSucessoBancoDoBrasilPixV10
    {

        public string Status { get; set; }
        public CalendarioPixV10 Calendario { get; set; }
        public string Location { get; set; }
        public string TextoImagemQRcode { get; set; }
        public string Txid { get; set; }

        public int Revisao { get; set; }

        public PagadorPixV10 Devedor { get; set; }
        public ValorPixV10 Valor { get; set; }
        public List<PixV10> Pix { get; set; }
        public string Chave { get; set; }
        public string SolicitacaoPagador { get; set; }
    
    }

    public class PagadorPixV10
    {
        public string Cpf { get; set; }

        public string Cnpj { get; set; }

        public string Nome { get; set; }
    }
    public class CalendarioPixV10
    {
        public string Criacao { get; set; }
        public string Expiracao { get; set; }

        public string DataDeVencimento { get; set; }

        public string ValidadeAposVencimento { get; set; }
    }

    public class ValorPixV10
    {
        public decimal Original { get; set; }
    }

    public class PixV10
    {
        public string EndToEndId { get; set; }

        public string TxId { get; set; }

        public decimal Valor { get; set; }

        public PagadorPixV10 Pagador { get; set; }

        public string InfoPagador { get; set; }

        public string Horario { get; set; }

        /// <summary>
        /// Parses Horario such as "2021-05-10T14:30:05.123Z" by turning "T" into a space and
        /// cutting at the first ".", giving "2021-05-10 14:30:05"; a zone suffix on a value without
        /// fractional seconds is dropped as well, so the offset is ignored.
        /// </summary>
        public DateTime DataPagamento
        {
            get
            {
                var data = Horario?.Replace("T", " ").Split('.')[0].MaxLength(19);

                // A null or empty Horario gives DateTime.MinValue. Text that does not reduce to
                // "yyyy-MM-dd HH:mm:ss" throws FormatException.
                return !string.IsNullOrEmpty(data) ? DateTime.ParseExact(data, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToDateTime(null);
            }
        }

        public List<DevolucaoPixV10> Devolucoes { get; set; }
    }

    /// <summary>
    /// One refund of a received PIX, with its request time nested in HorarioPixV10.
    /// </summary>
    public class DevolucaoPixV10
    {
        public string Id { get; set; }

        public string RtrId { get; set; }

        public decimal Valor { get; set; }

        public HorarioPixV10 Horario { get; set; }        

        public string Status { get; set; }


    }

    public class HorarioPixV10
    {
        public string Solicitacao { get; set; }

        public DateTime DataSolicitacao
        {
            get
            {
                // Same reduction as DataPagamento: "2021-05-10T14:30:05.123Z" becomes "2021-05-10
                // 14:30:05". Null gives DateTime.MinValue, and any other layout throws
                // FormatException.
                var data = Solicitacao?.Replace("T", " ").Split('.')[0].MaxLength(19);

                return !string.IsNullOrEmpty(data) ? DateTime.ParseExact(data, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToDateTime(null);
            }
        }
    }


}
