using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    /// <summary>
    /// Segment S detail record, carrying one printed message line. The 140-character Mensagem field
    /// occupies columns 021/160, and its widths add up to 240. FileHelpers works on fixed widths,
    /// so a message longer than 140 characters does not fit the slot and has to be shortened
    /// beforehand, or the line will no longer be 240 characters long.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoS1E2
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

        // 014/014 - Código do Segmento "S"
        [FieldFixedLength(1)]
        public string Segmento = "S";

        // 015/015 - Preencher com caracteres em branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 016/017 - Preencher -> "99"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // 018/018 - Preencher -> "3"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        // 019/020 - Preencher -> "01"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        // 021-160 - Preencher -> Descrição da Mensagem
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        // 161/162 - Preenchido com o código constante "1"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        // 163/240 - Preencher com espaço
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
