/*
 * Maps one fixed-width PAY payment line of the Citibank PayLink 1024 format to fields that
 * FileHelpers reads and writes in declaration order. The field widths add up to exactly 1024
 * characters, so adding, removing or resizing a field changes the line length and shifts every
 * later field. Fields right-aligned with '0' are zero-padded on the left, left-aligned ones are
 * padded with spaces on the right, and fields left null are written as padding only. Defaults
 * preset the record type and the client country number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024.Registros
{
    [FixedLengthRecord]
    public class PayRecord1024
    {
        /// <summary>
        /// Fixed marker that tells a PAY line apart from other record types, such as the TRL
        /// trailer.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string TipoRegistro = "PAY";

        /// <summary>
        /// The client account takes ten characters; a shorter value is space-padded on the right,
        /// so 12345 is written as 12345 followed by five spaces.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string NumeroContaCliente;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "485";

        /// <summary>
        /// Written as six digits, two each for year, month and day, in that order.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0'), FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPagamento; //Vamos usar tipo DateTime ao invés de DateOnly para manter a compatibilidade com o .NET 4.0

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoTransacao;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left)]
        public string SuasReferencias;

        /// <summary>
        /// Zero-padded to eight characters, so 42 is written as 00000042.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string IdentificacaoBeneficiario;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string Moeda;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string IdBeneficiario;

        /// <summary>
        /// The amount is turned into text by TwoDecimalsConverter, and that text is then
        /// right-aligned and zero-padded to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalTransacao;

        /// <summary>
        /// Unlike DataPagamento, this date is a plain string, so the caller has to format its six
        /// characters.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left)]
        public string DataVencimento;

        /// <summary>
        /// Four 35-character free-text lines, together taking 140 characters of the record.
        /// </summary>
        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string Detalhes1;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string Detalhes2;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string Detalhes3;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string Detalhes4;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;

        /// <summary>
        /// Same two-character width as TipoDocumento, but space-padded instead of zero-padded.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string TipoDeContaCliente;

        [FieldFixedLength(80), FieldAlign(AlignMode.Left)]
        public string NomeBeneficiario;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string EnderecoBeneficiario;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string EnderecoComplementoBeneficiario;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left)]
        public string CidadeBeneficiario;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string EstadoBeneficiario;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left)]
        public string CodigoPostalBeneficiario;

        [FieldFixedLength(16), FieldAlign(AlignMode.Left)]
        public string NumeroTelefoneBeneficiario;

        /// <summary>
        /// Three characters, zero-padded like NumeroPaisCliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left)]
        public string AgenciaBeneficiario;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left)]
        public string ContaBeneficiario;

        /// <summary>
        /// Unlike TipoDeContaCliente, this account type is zero-padded, so 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaBeneficiario;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left)]
        public string EnderecoBancoDoBeneficiario;

        [FieldFixedLength(17), FieldAlign(AlignMode.Left)]
        public string ImpostoDeImporte;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string BandeiraPrioridade;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Confidencial;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string CredenciamentoBeneficiario;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string NumeroDaContaBanamex;

        [FieldFixedLength(16), FieldAlign(AlignMode.Left)]
        public string NumeroFaxBeneficiario;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string NomeFaxBeneficiario;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left)]
        public string DepartamentoFaxBeneficiario;

        /// <summary>
        /// Same ten-character width as NumeroContaCliente.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string ContaCitibank;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string TipoDeContaCitibank;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string LocalDePagamento;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left)]
        public string IdPagamento;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoAtivoNoChile;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left)]
        public string EmailBeneficiario;

        /// <summary>
        /// Same width, padding and converter as ValorTotalTransacao.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximoDoPagamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string TipoDeAtualizacao;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left)]
        public string NotificacaoAoBeneficiario;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string BandeiraDeChequeImpressa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string BandeiraPagamentoCorrespondente;

        /// <summary>
        /// Filler that takes the line from 770 to 1024 characters; left null, it is written as
        /// spaces.
        /// </summary>
        [FieldFixedLength(254), FieldAlign(AlignMode.Left)]
        public string Brancos2;
    }
}
