/*
 * Maps one 400-character type-1 detail line of a collection return file onto public fields using
 * FileHelpers fixed-length attributes. FileHelpers reads and writes the fields strictly in
 * declaration order with no separators, and each field takes exactly its FieldFixedLength
 * characters. The widths here add up to exactly 400, so moving, resizing or inserting a field
 * shifts every field after it. Fields marked Right with '0' are right-aligned and zero-filled on
 * output, and fields marked Left with ' ' are left-aligned and space-filled. Most amounts become
 * decimals through TwoDecimalsConverter, but ValorAbatimento is kept as text.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Retorno
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;
    using System;

    /// <summary>
    /// Offsets, counting from 1: TipoInscricao is 2–3 and NumeroInscricao is 4–17, with agency,
    /// account and digit ending at 29. NossoNumero is 86–94, Ocorrencia 109–110, DataOcorrencia
    /// 111–116, ValorDoTitulo 153–165 and SequencialRegistro 395–400. Sequencia is FieldHidden, so
    /// it takes no characters and stays at its default unless code sets it. DataOcorrencia is
    /// parsed with the ddMMyy pattern, so text that isn't a valid date is a conversion error.
    /// DataVencimento and DataCredito stay raw text, and DataCredito has no FieldAlign, so it uses
    /// the library's default padding. A new instance writes TipoDeRegistro as "1".
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400Detalhe1Retorno
    {
        //--------------------------------
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        //--------------------------------  
        [FieldHidden]
        public int Sequencia;
        //--------------------------------
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;
        //--------------------------------   
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;
        //--------------------------------   
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        //--------------------------------   
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;
        //--------------------------------   
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        //--------------------------------   
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;
        //--------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        //--------------------------------  
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroCorrespondente;
        //--------------------------------  
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        //--------------------------------  
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;
        //--------------------------------  
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        //--------------------------------   
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string JurosDoDesconto;
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        //--------------------------------  
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;
        //--------------------------------   
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;
        //--------------------------------
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;
        //--------------------------------  
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        //--------------------------------   
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        //--------------------------------  
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        //-------------------------------- 
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        //--------------------------------  
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;
        //-------------------------------- 
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;
        //--------------------------------  
        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorAbatimento;
        //-------------------------------- 
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        //-------------------------------- 
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;
        //-------------------------------- 
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BoletoDda;
        //--------------------------------  
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
        //--------------------------------  
        [FieldFixedLength(6)]
        public string DataCredito;
        //--------------------------------  
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoCancelada;
        //--------------------------------  
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;
        //-------------------------------- 
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        //--------------------------------  
        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
        //-------------------------------- 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;
        //--------------------------------  
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;
        //--------------------------------  
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLiquidacao;
        //--------------------------------   
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        //--------------------------------
    }
}
