using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros {
    /// <summary>
    /// Detail segment Q, carrying the payer and guarantor data. It shares the first 17 columns with
    /// the other segments: bank, lot, record type "3", sequence, the segment letter "Q", one blank
    /// and the movement code. The field widths sum to exactly 240, and ExactLength makes any other
    /// line length fail, so changing a width or the declaration order shifts every column after it.
    /// The payer and guarantor tax numbers are 15 columns padded on the left with zeros. An
    /// 11-digit number therefore gains four leading zeros. Names and addresses are padded on the
    /// right with blanks. The defaults "3" and "Q" are replaced by the file's content on read, and
    /// nothing checks them.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcCob240SegmentoQ {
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
        public string Segmento = "Q";

        // Campo 6 - Brancos
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Campo 7 - Cód. Movimento
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // Campo 8 - Tipo de Inscrição do Sacado
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        // Campo 9 - CNPJ/CPF
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        // Campo 10 - Nome
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        // Campo 11 - Endereço
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;

        // Campo 12 - Bairro
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        // Campo 13 - CEP
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        // Campo 14 - Cidade
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        // Campo 15 - UF
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        // Campo 16 - Tipo de Inscrição do Sacador/Avalista
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        // Campo 17 - CNPJ/CPF
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        // Campo 18 - Nome
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        // Campo 19 - Cód. Bco Corresp na Compensação
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        // Campo 20 - Nosso Nº no Bco Correspondent
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumBcoCorrepondent;

        // Campo 21 - Brancos
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
}
