using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Detail record of type 1 in the file the bank returns, giving the status of one slip. Unlike
    /// the other records, its summaries use 1-based inclusive positions; "pos 2-3" is the two
    /// characters after the type. The field order must follow those positions exactly.
    /// DataOcorrencia is parsed as ddMMyy into a DateTime, so a value that is not a valid date
    /// fails the read of the whole line. DataVencimento and DataCredito stay strings, so blanks or
    /// zeros in them are accepted and have to be interpreted by the caller. TipoInscricao is an
    /// Int32, so non-digit content in its two characters fails the read. The money fields,
    /// including TarifaCobranca and ValorPago, go through TwoDecimalsConverter. Zeros, at positions
    /// 280 to 292, is read as a raw string, not an amount. SeuNumero carries back the 25-character
    /// value sent in the matching field of the outgoing detail, and NossoNumero the 11-character
    /// one, which lets a line be matched to the slip it refers to.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400Detalhe1Retorno
    {
        /// <summary>
        /// 1 pos 1-1 X(1) Tipo de Registro = 1
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "1";

        #region informações do pagador

        /// <summary>
        /// 1 pos 2-3 X(2) Código de Inscrição 4
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public Int32 TipoInscricao;

        /// <summary>
        /// 1 pos 4-17 X(14) Número de Inscrição 5
        /// </summary>
        [FieldFixedLength( 14 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NumeroInscricao;

        /// <summary>
        /// 1 pos 18-19 X(2) Tipo de Carteira
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string TipoCarteira;

        /// <summary>
        /// 1 pos 20-37 X(18) Convênio
        /// </summary>
        [FieldFixedLength( 18 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Convenio;

        /// <summary>
        /// 1 pos 38-62 X(25) Uso da Empresa - Número de Controle do Participante 46
        /// </summary>
        [FieldFixedLength( 25 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string SeuNumero;

        /// <summary>
        /// 1 pos 63-73 X(11) Identificação do Título no Banco 47
        /// </summary>
        [FieldFixedLength( 11 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string NossoNumero;

        /// <summary>
        /// 1 pos 74-82 X(9) Brancos
        /// </summary>
        [FieldFixedLength( 9 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos1;

        /// <summary>
        /// 1 pos 83-85 X(3) Carteira Original 51
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string CodigoCarteira;

        /// <summary>
        /// 1 pos 86-94 X(9) Brancos 52
        /// </summary>
        [FieldFixedLength( 9 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos2;

        /// <summary>
        /// 1 pos 95-107 X(13) Nosso Número na Cobrança Correspondente 56
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NossoNumeroCorrespondente;

        /// <summary>
        /// 1 pos 108 X(1) Carteira na Cobrança no Correspondente 57
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string TipoDeCarteira;
        #endregion

        #region informações do título
        /// <summary>
        /// 1 pos 109-110 X(2) Código de Ocorrência 58
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Ocorrencia;

        /// <summary>
        /// 1 pos 111-116 X(6) Data de Ocorrência no Banco 59
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldConverter( ConverterKind.Date, "ddMMyy" )]
        public DateTime DataOcorrencia;

        /// <summary>
        /// 1 pos 117-126 X(10) Número do Documento
        /// </summary>
        [FieldFixedLength( 10 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NumeroDocumento;
        
        /// <summary>
        /// 1 pos 127-146 X(20) Brancos 63
        /// </summary>
        [FieldFixedLength( 20 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos3;

        /// <summary>
        /// 1 pos 147-152 X(6) Data de vencimento do título 64
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string DataVencimento;

        /// <summary>
        /// 1 pos 153-165 X(13) Valor do título 65
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// 1 pos 166-168 X(3) Número do Banco Cobrador 68
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Banco;

        /// <summary>
        /// 1 pos 169-173 X(5) Código de Agência Cobradora 69
        /// </summary>
        [FieldFixedLength( 5 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string AgenciaCobradora;

        /// <summary>
        /// 1 pos 174-175 X(2) Espécie 70
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Especie;

        /// <summary>
        /// 1 pos 176-188 X(13) Tarifa de Cobrança 73
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal TarifaCobranca;

        /// <summary>
        /// 1 pos 189-214 X(26) Brancos 74
        /// </summary>
        [FieldFixedLength( 26 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Brancos4;

        /// <summary>
        /// 1 pos 215-227 X(13) IOF 76
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorIof;

        /// <summary>
        /// 1 pos 228-240 X(13) Abatimento Concedido 77
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorAbatimento;

        /// <summary>
        /// 1 pos 241-253 X(13) Desconto 78
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorDesconto;

        /// <summary>
        /// 1 pos 254-266 X(13) Valor Efetivo Liqüidado 79
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorPago;

        /// <summary>
        /// 1 pos 267-279 X(13) Juros + Multa 80
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorJurosEMulta;

        /// <summary>
        /// 1 pos 280-292 X(13) Outras Despesas 81
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Zeros;

        /// <summary>
        /// 1 pos 293-376 X(84) Brancos 82
        /// </summary>
        [FieldFixedLength( 84 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos6;
        #endregion

        /// <summary>
        /// 1 pos 377 X(1) Moeda 88
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Moeda;

        /// <summary>
        /// 1 pos 378-385 X(8) Motivo de Rejeição
        /// </summary>
        [FieldFixedLength( 8 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string MotivoRejeicao;

        /// <summary>
        /// 1 pos 386-391 X(6) Data da Efetivação do Crédito 91
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string DataCredito;

        /// <summary>
        /// 1 pos 392-394 X(3) Zeros
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Zeros2;

        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialRegistro;
    }
}
