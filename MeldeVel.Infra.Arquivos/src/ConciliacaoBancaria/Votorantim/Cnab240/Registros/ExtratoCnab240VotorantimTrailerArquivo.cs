using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Votorantim.Cnab240.Registros
{
    /// <summary>
    /// File trailer; its counts are parsed but never checked against the records read.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240VotorantimTrailerArquivo
    {
        //Código do banco na compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Lote de serviço
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //Tipo de registro
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        //Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Quantidade de lotes do arquivo
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        //Quantidade de registros no arquivo
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        //Quantidade de contas p/ conciliação
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas;

        //Brancos
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
