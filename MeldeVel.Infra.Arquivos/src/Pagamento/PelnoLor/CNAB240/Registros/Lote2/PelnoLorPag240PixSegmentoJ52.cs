using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote2
{
    /// <summary>
    /// J52 complement record carrying the payer, payee and drawer identification; fields are
    /// written in declaration order. The widths add up to 240 positions
    /// (3+4+1+5+1+1+2+1+15+40+1+15+40+1+15+40+53+2). CodigoDoRegistro "52" must stay last so it
    /// sits in positions 239-240. Each inscription number is a string zero-filled on the right
    /// alignment to 15 positions, so "123" becomes twelve zeros followed by 123. Each inscription
    /// type is an int in a single position. The names are left-aligned and space-filled to 40
    /// positions.
    /// </summary>
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoJ52
    {
        //Campo 1 do CNAB: 001-003 (1)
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
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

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

        // Campo 9 do CNAB: 130-130 (9)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        // Campo 10 do CNAB: 131-145 (10)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        // Campo 10 do CNAB: 146-185 (10)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        // Campo 11 do CNAB: 186-238 (11)
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        // Campo 12 do CNAB: 239-240 (12)
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";
    }
}
