using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    /// <summary>
    /// Segment Q detail record, with the payer's identity and address. Its widths add up to 240.
    /// Text fields are left-aligned and padded with spaces. Numeric-looking fields are
    /// right-aligned and padded with zeros, so a CPF or CNPJ given without leading zeros still
    /// fills all 15 positions. CepSacado expects 8 digits with no hyphen, because a masked value
    /// "00000-000" would not fit in the width.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoQ
    {
        // 001/003 - Identificação do Banco na Câmara Centralizadora
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004/007 - Número do lote no arquivo
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008/008 - Preenchido com o código constante "3"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";   // 008 - Caractere numérico "3". 1, 1

        // 009/013 - Número Nr. Seqüencial de Registro no lote atual, quando houver mais de um lote enviado no arquivo.
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // 240/240 - Código do Segmento "Q"
        [FieldFixedLength(1)]
        public string Segmento = "Q";

        // 014/014 - Preencher com caracteres em branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 015/016 - Preencher -> "99" Liquidar -> "02" Protestar -> "03" Reservado -> "01" Confirmar Título -> "31"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        // 017/017 - Tipo de Inscrição do Sacado (Pagador), deixar como 1 = CPF, 2 = CNPJ
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        // 018/032 - Número de Inscrição CPF/CNPJ completar preenchendo com zeros a esquerda (15 posições)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        // 033/072 - Nome do Sacado (Pagador)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        // 073/112 - Endereço Sacado (Pagador)
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;

        // 113/127 - Somente o bairro (15 posições)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        // 128/135 - Máscara 00000-000
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        // 136/150 - Somente a cidade (15 posições)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        // 151/152 - Sigla do Estado do sacado
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        // 153/153 - Tipo de Inscrição do Sacador/Avalista, preencher com o valor ZERO, pois não utilizamos este campo
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        // 154/168 - Preencher com ZEROS
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        // 169/208 - Preencher com caracteres em branco
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        // 209-211 - Preencher com espaço todo cliente Não Bradesco
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        // 212 - 231 Preencher com espaço todo cliente Não Bradesco
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroBancoCorrespondente;

        // 232 - 239 Preencher com espaço Não Utilizado Bradesco hoje
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
