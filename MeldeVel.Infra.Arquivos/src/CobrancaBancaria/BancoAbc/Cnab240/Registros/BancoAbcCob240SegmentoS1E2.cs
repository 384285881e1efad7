using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros {
    /// <summary>
    /// Segment S layout holding one message line: print type, line number, a 140-column message and
    /// a font type. The fields total 240, with 78 trailing blanks. SegmentoS3 also writes "S" in
    /// column 14, so the segment letter alone does not tell the two layouts apart when reading. Any
    /// change to a width here must keep the total at 240 or ExactLength fails.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcCob240SegmentoS1E2 {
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

        // Campo 9 - Número da Linha de Impressão
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        // Campo 10 - Mensagem
        [FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        // Campo 11 - Tipo de Fonte
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        // Campo 12 - Brancos
        [FieldFixedLength(78), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
}
