using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote2
{
    /// <summary>
    /// J52 variant that replaces the drawer block with Pix data; it is written in declaration order
    /// and its widths add up to 240 positions. LinkUrlPix takes 79 positions (130-208) and TxIdPix
    /// 30 positions (209-238), both left-aligned with trailing spaces. Both fields sit between
    /// NomeDoBeneficiario and the closing "52", so their combined width must stay 109 to keep
    /// CodigoDoRegistro at 239-240. The identification block up to position 129 has the same widths
    /// and order as PelnoLorPag240PixSegmentoJ52.
    /// </summary>
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoJ52ChavePix
    {
        // Campo 1 do CNAB: 001-003 (1)
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco = "001";

        // Campo 2 do CNAB: 004-007 (2) (Tamanho: 4)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        // Campo 3 do CNAB: 008-008 (3)
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        // Campo 4 do CNAB: 009-013 (4)
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        // Campo 5 do CNAB: 014-014 (5)
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "J";

        // Campos 6: Branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        // Campo 7 do CNAB: 016-017 (7)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        // Campo 8 do CNAB: 018-018 (8)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        // Campo 9 do CNAB: 019-033 (9)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        // Campo 10 do CNAB: 034-073 (10)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        // Campo 9 do CNAB: 074-074 (9)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;

        // Campo 10 do CNAB: 075-089 (10)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        // Campo 9 do CNAB: 090-129 (9)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        // Campo 11 do CNAB: 130-208 (11)
        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        // Campo 12 do CNAB: 209-238 (12)
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        // Campo 13 do CNAB: 239-240 (13)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistro = "52";
    }
}
