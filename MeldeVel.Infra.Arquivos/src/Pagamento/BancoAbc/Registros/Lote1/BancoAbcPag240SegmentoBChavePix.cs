using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote1
{
    /// <summary>
    /// Segment B that carries the payment key, written after its segment A in the same batch with
    /// the same batch number.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcPag240SegmentoBChavePix
    {
        /// <summary>
        /// 246 - Código do Banco	- Tamanho: 003 - Posição: 001 a 003 - Formato "246".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// Código do Lote                     - Tamanho: 004 - Posição: 004 a 007 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tipo de Registro                   - Tamanho: 001 - Posição: 008 a 008 - Formato: "3".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número Sequencial do Registro      - Tamanho: 005 - Posição: 009 a 013 - Formato: Gerado Internamente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Código Segmento do Reg. Detalhe    - Tamanho: 001 - Posição: 014 a 014 - Formato: "B".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "B";

        /// <summary>
        /// Forma de Iniciação				   - Tamanho: 003 - Posição: 015 a 017 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string FormaIniciacao;

        /// <summary>
        /// Tipo de Inscrição da empresa		- Tamanho: 001 - Posição: 018 a 018 - Formato: 1-CPF 2-CPNJ
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Número da Inscrição da empresa		- Tamanho: 014 - Posição: 019 a 032 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// Informações	a Banco					- Tamanho: 035 - Posição: 033 a 067 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao10;

        /// <summary>
        /// Informações	a Banco					- Tamanho: 060 - Posição: 068 a 127 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao11;

        /// <summary>
        /// Informações	a Banco					- Tamanho: 099 - Posição: 128 a 226 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(99), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao12;

        /// <summary>
        /// Uso exclusivo Banco					- Tamanho: 006 - Posição: 227 a 232 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string UsoExclusivo;

        /// <summary>
        /// ISPB verificado						- Tamanho: 008 - Posição: 233 a 240 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;
    }
}
