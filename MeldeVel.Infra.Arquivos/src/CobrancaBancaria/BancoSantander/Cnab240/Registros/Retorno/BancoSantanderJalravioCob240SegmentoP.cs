/*
 * Maps segment P of a Santander CNAB 240 return lot: account data, the bank's title number, the
 * invoice number, the due date and amount, and the discount and fine terms. Fields are fixed-width
 * slices read in declaration order. The four amount fields are decimals converted by
 * TwoDecimalsConverter, and all others stay as strings. Unlike in segments T and U, TipoDeRegistro
 * has no preset value, so a record built in code leaves it null unless the caller sets it.
 */
using FileHelpers;
using MeldeVel.Infra;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoP
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "P";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        /// <summary>
        /// No pad character is given here, so the FileHelpers default applies to this one-character
        /// field.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right)]
        public String AgenciaDigito;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right)]
        public String DigitoConta;

        /// <summary>
        /// Zero-padded even though it is filler, so an empty value is written as "00000000".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String Brancos2;

        /// <summary>
        /// Thirteen digits at positions 41 to 53, after the 17 header characters plus 4 + 1 + 9 + 1
        /// + 8.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public String NossoNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoCarteira;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDocumento;

        //Numero da fatura
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDaFatura;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataVencimento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(19), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoOperacao;

        /// <summary>
        /// Left-aligned with spaces, unlike the zero-padded dates around it, so an empty value is
        /// written as eight blanks.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public String DataCessao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoDesconto;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataDoDesconto;

        /// <summary>
        /// Converted by TwoDecimalsConverter like ValorDoTitulo; it pairs with CodigoDoDesconto and
        /// DataDoDesconto above.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoDesconto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoDaMulta;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDaMulta;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDoDocumentoDeDebito;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoDaMoeda;

        [FieldFixedLength(13), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;
    }
}
