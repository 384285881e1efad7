/*
 * Maps the type-9 trailer line that closes the return file. For each of three collection groups it
 * holds a title count, a total and a notice field, and then it gives NumeroArquivo,
 * QuantidadeDetalhe and ValorTotal, padded with blanks to 400 characters. Counts and totals are
 * kept as zero-filled digit text rather than numbers, so comparing them with the detail records
 * requires converting them first.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Retorno
{
    using FileHelpers;

    /// <summary>
    /// Offsets, counting from 1: Operacao is 2, TipoDeServico 3–4 and Banco 5–7.
    /// TitulosCobrancaSimples and TotalCobrancaSimples sit at 18–25 and 26–39, and the Vinculada
    /// pair at 58–65 and 66–79. After 90 blanks, the Escritural pair sits at 178–185 and 186–199.
    /// NumeroArquivo is 208–212, QuantidadeDetalhe 213–220, ValorTotal 221–234 and
    /// SequencialRegistro 395–400. Operacao and TipoDeServico are the only fields parsed as int.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400TrailerRetorno
    {
        //--------------------------------
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        //--------------------------------   
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;
        //--------------------------------  
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        //--------------------------------   
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        //--------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;
        //--------------------------------   
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;
        //--------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;
        //--------------------------------   
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        //--------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaVinculada;
        //--------------------------------   
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaVinculada;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario2;
        //--------------------------------   
        [FieldFixedLength(90)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        //--------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaEscritural;
        //--------------------------------  
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaEscritural;
        //--------------------------------  
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario3;
        //--------------------------------  
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroArquivo;
        //-------------------------------- 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDetalhe;
        //-------------------------------  
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotal;
        //--------------------------------  
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        //--------------------------------  
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        //--------------------------------
    }
}
