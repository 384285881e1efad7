/*
 * Describes one detail line of a fixed-width CNAB 400 return file so that FileHelpers can turn it
 * into an object: the engine cuts the line into consecutive slices whose widths are the
 * FieldFixedLength values, in the order the fields are declared, and assigns each slice to its
 * field. The widths add up to exactly 400 columns, so adding, removing or resizing any field
 * shifts every later one; for example Ocorrencia sits at columns 101–102, ValorDoTitulo at 153–165
 * and SequencialRegistro at 395–400. Monetary fields pass through TwoDecimalsConverter, and only
 * DataOcorrencia is read as a DateTime.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros.Retorno
{
    using FileHelpers;
    using System;
    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// ExactLength makes FileHelpers reject any line that is not exactly 400 characters long rather
    /// than padding or cutting it. DataOcorrencia is parsed with the ddMMyy pattern, so a
    /// zero-filled value such as 000000 in columns 111–116 makes the read fail, whereas
    /// DataVencimento and DataCredito are declared as six-character strings and come back unparsed.
    /// The initial "1" of TipoDeRegistro and the FieldAlign fill characters come into play when a
    /// record is written; on reading, each field takes its value from the line.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob400Detalhe1Retorno
    {
        /// <summary>O Tipo de Registro.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>O Tipo de Inscrição.</summary>
        /// <remarks>01 - CPF / 02 - CNPJ</remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>Número de Inscrição da Empresa.</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>O Convênio.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Convenio;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>Seu Número.</summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>Nosso Número.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>Nosso Número Correspondente.</summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroCorrespondente;

        /// <summary>Número da Carteira.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarteira;

        /// <summary>Ocorrência.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>Data da Ocorrência.</summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>Número do Documento.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>Data de Vencimento.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>Valor do Título.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>Banco Cobrador.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>Agência Cobradora.</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>A Espécie.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>Valor da Taxa de Cobrança.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTaxa;

        /// <summary>Outras Despesas.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;
       
        /// <summary>Valor do IOF.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /// <summary>Valor do Abatimento.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
 
        /// <summary>Valor do Desconto.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        
        /// <summary>Valor Principal.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;
        
        /// <summary>Juros por Atraso.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        /// <summary>Valor de Outro Crédito.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
      
        /// <summary>Data de Crédito.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>Código da Instrução Cancelada.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoCancelada;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        /// <summary>Aderente DDA.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AderenteDda;

        /// <summary>Nome do Sacado.</summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NomeDoSacado;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        /// <summary>Motivo da Rejeição.</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        /// <summary>Código de Liquidação.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLiquidacao;

        /// <summary>Zeros.</summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros7;

        /// <summary>Seqüência do Registro.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
