using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240.Registros
{
    /// <summary>
    /// The file trailer (record type 9) is the only record that parses counters into int.
    /// QuantidadeLotesDoArquivo, QuantidadeRegistrosDoArquivo and QuantidadeContasConciliadas are
    /// six digits each, so the largest value is 999999, which fits in an int. A blank or
    /// non-numeric field makes FileHelpers throw while reading the line. These totals can be
    /// checked against the number of lines actually read.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240SantanderTrailerArquivo
    {
        /// <summary>
        /// [001 - 003] - 033 - Código do banco saque - Smart
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// [004 - 007] - 9999 - Lote de serviço
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// [008 - 008] - 9 - Tipo de registro -> Trailler de arquivo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// [009 - 017] - Preenchido com brancos
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// [018 - 023] - 999999 - Quantidades de lotes existentes no arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        /// <summary>
        /// [024 - 029] - 999999 - Total de registros existentes no arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        /// <summary>
        /// [030 - 035] - 999999 - Quantidade de contas conciliadas
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas; 

        /// <summary>
        /// [036 - 240] - Preenchido com brancos
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
