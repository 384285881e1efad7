/*
 * Maps a type-4 detail line of the return file. Its first 110 characters use the same widths as
 * the type-1 layout, with the account identification, SeuNumero, the two NossoNumero fields, the
 * carteira and the occurrence code. After that come a net received value and seven repeated groups
 * of agency, account, credit value and charge. FileHelpers reads the fields in declaration order
 * and the widths add to 400, so each group must keep its 4+8+13+10 = 35 layout or every later
 * field shifts. All amounts go through TwoDecimalsConverter. Carteira and SequenciaTitulo are
 * parsed as int, so non-numeric text in their positions is a conversion error.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Retorno
{
    using MeldeVel.Infra.Arquivos.Conversores;
    using FileHelpers;

    /// <summary>
    /// Offsets, counting from 1: CodigoOcorrencia is 109–110, SequenciaTitulo 111–112 and
    /// ValorLiquidoRecebido 113–125. Group n (1 to 7) starts at 126 + 35 × (n − 1), so group 1 runs
    /// 126–160 and group 7 runs 336–370. Within a group, Agencia is the first 4 characters, Conta
    /// the next 8, ValorCredito the next 13 and ValorEncargo the last 10. Then come 23 blanks
    /// (371–393), TipoValor at 394 and SequencialArquivo at 395–400. Sequencia is FieldHidden and
    /// takes no characters. A new instance writes TipoDeRegistro as "4".
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400Detalhe4Retorno
    {
        //--------------------------------
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";
        //--------------------------------  
        [FieldHidden]
        public int Sequencia;
        //--------------------------------   
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;
        //--------------------------------   
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;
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
        //-------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        //--------------------------------   
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        //--------------------------------   
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Carteira;
        //--------------------------------   
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero2;
        //--------------------------------   
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCateira;
        //-------------------------------- 
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        //-------------------------------   
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequenciaTitulo;
        //-------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLiquidoRecebido;
        //-------------------------------- 
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia1;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta1;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito1;
        //--------------------------------   
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo1;
        //--------------------------------  
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia2;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta2;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito2;
        //-------------------------------- 
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo2;
        //-------------------------------  
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia3;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta3;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito3;
        //--------------------------------  
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo3;
        //--------------------------------  
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia4;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta4;
        //-------------------------------- 
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito4;
        //--------------------------------  
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo4;
        //-------------------------------- 
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia5;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta5;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito5;
        //-------------------------------- 
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo5;
        //-------------------------------- 
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia6;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta6;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito6;
        //--------------------------------  
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo6;
        //--------------------------------  
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia7;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta7;
        //--------------------------------  
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito7;
        //--------------------------------  
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorEncargo7;
        //--------------------------------  
        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoValor;
        //--------------------------------  
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        //--------------------------------
    }
}
