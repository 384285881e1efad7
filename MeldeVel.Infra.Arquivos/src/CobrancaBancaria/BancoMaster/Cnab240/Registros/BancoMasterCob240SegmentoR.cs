using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    /// <summary>
    /// Segment R detail record, with the second and third discounts, the fine, and the messages.
    /// Its widths add up to 240. ValorMulta is a plain string, unlike the discount values, which
    /// use TwoDecimalsConverter. This means the caller must already format it as 15 digits with
    /// implied cents. For example, 25.05 becomes "000000000002505".
    /// </summary>
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoR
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

        // 240/240 - Código do Segmento "R"
        [FieldFixedLength(1)]
        public string Segmento = "R";

        // 014/014 - Preencher com caracteres em branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 015/016 - Preencher -> "99" Liquidar -> "02" Protestar -> "03" Reservado -> "01" Confirmar Título -> "31"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        // 017/017 - Preenchido com o código constante "1"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        // 018/025 - Para número com três decimais preenchendo com três zeros a esquerda, Formato DDMMAAAA
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        // 026/040 - se número é 25,05 preencher com zero para números com três decimais completar três zeros a esquerda e assim por diante, conforme o tamanho do campo
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        // 041/041 - Preenchido com o código constante "2"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        // 042/049 - Para número com três decimais preenchendo com três zeros a esquerda, Formato DDMMAAAA
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        // 050/064 - se número é 25,05 preencher com zero para números com três decimais completar três zeros a esquerda e assim por diante, conforme o tamanho do campo
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        // 065/065 - Preenchido com o código constante "1"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        // 066/073 - Só aceitaremos a DDMMAAAA, nunca usar MMDDAAAA
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        // 074/088 - se número é 25,05 preencher com zero para números com três decimais completar três zeros a esquerda e assim por diante, conforme o tamanho do campo
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        // 089/098 - Preenchido com o campo constantes "espaços"
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoPagador;

        // 099/138 - Mensagem
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        // 139/178 - Mensagem
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        // 179/198 - Preenchido com o campo constantes "espaços"
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 199-206 - Preenchido com o campo constantes com Default: 0
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaPagador;

        // 207/209 - Preenchido com o campo constantes com Default: "237"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDebito;

        // 210/214 - Preenchido com o campo constantes com Default: "zeros"
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        // 215/215 - Preenchido com o campo constantes com Default: "espaços"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        // 216/227 - Preenchido com o campo constantes com Default: "zeros"
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        // 228/228 - Preenchido com o campo constantes com Default: "espaço"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        // 229/229 - Preenchido com o campo constantes com Default: "espaço"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        // 230/230 - Preenchido com o campo constantes com Default: 0
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoDebitoAutomatico;

        // 231/239 - Preenchido com o campo constantes com Default: "espaços"
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
