using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros {
    /// <summary>
    /// Second segment S layout, holding five 40-column messages (Mensagem5 to Mensagem9) after the
    /// print type in column 18. The total is 17 + 1 + 5×40 + 22 blanks = 240. It uses the same
    /// segment letter "S" as SegmentoS1E2 and differs from it only after column 17. A message
    /// longer than 40 characters cannot fit its column, and padding fills shorter ones with blanks
    /// on the right.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcCob240SegmentoS3 {
        // Campo 1 - Código do Banco
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Campo 2 - Lote do Serviço
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Campo 3 - Tipo de Registro
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // Campo 4 - Nº do Registro no Lote
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // Campo 5 - Segmento do Reg. Detalhe
        [FieldFixedLength(1)]
        public string Segmento = "S";

        // Campo 6 - Brancos
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Campo 7 - Cód. Movimento
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // Campo 8 - Tipo de Impressão
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        // Campo 9 - Mensagem 5
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        // Campo 10 - Mensagem 6
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        // Campo 11 - Mensagem 7
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;

        // Campo 12 - Mensagem 8
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;

        // Campo 13 - Mensagem 9
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;

        // Campo 14 - Brancos
        [FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
}
