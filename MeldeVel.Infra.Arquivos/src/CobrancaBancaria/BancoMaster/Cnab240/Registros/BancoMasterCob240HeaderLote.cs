using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    /// <summary>
    /// Batch header record, the second line of each batch. As in the file header, declaration order
    /// is column order and the widths add up to 240. Note that NumeroInscricao here is 15
    /// characters wide (019/033), one more than in the file header. Because of that, every later
    /// field starts one column further to the right than its counterpart in the header. LayoutLote
    /// defaults to "030" while the file header defaults to "101".
    /// </summary>
    [FixedLengthRecord]
    public class BancoMasterCob240HeaderLote
    {
        // 001/003 - Identificação do Banco na Câmara Centralizadora
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004/007 - Número do lote no arquivo
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008/008 - Preenchido com o código constante "1"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";   // 008 - Caractere numérico "1". 1, 1

        // 009/009 - "R"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        // 010/011 - Constante "01"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        // 012/013 - Espaços em Branco
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 014/016 - Constante "030"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "030";

        // 017/017 - Espaço em Branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 018/018 - "2"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        // 019/033 - Número de Inscrição da Empresa
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 034/053 - Código do Convênio no Banco
        // Convênio numérico, com zeros à esquerda, que é pré-fixado pelo Banco para update da Conta-Corrente do Cliente;
        // Utilizar a variável CÓDIGO DO CONVENIENTE desta documentação para referência sobre a composição desta numeração;
        // Caso a remessa emitida reproduza várias associações com contas - correntes complementares, esta numeração de Convênio deve ser o principal;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        // 054/059 - Agência B.Master (Apenas números; Sem o dígito verificador)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 060/060 - Dígito verificador da agência - Nunca zero e nem branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        // 061/071 - Conta Corrente
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 072/072 - Dígito verificador da conta
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 073/073 - Número da Conta Corrente somente este campo não veio, C.C com o digito verificador
        // Brancos no retorno da remessa que nos foi enviada na RFB
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        // 074/103 - Nome da Empresa
        // Nome da Instituição pelo de qual remete o arquivo, completar com brancos a direita;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // 104/143 - Mensagem
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        // 144/183 - Mensagem
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        // 184/191 - Número da Sequência de retorno
        // Neste campo insira '1'
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSeqRetorno;

        // 192/199 - Data de Gravação
        // Formato DDMMAAAA;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        // 200/207 - Data de Crédito — Preencher com 8 zeros
        // Formato DDMMAAAA;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        // 208/240 - Em branco
        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
