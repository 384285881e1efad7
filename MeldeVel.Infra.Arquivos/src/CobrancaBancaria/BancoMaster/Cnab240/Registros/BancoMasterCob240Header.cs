using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    /// <summary>
    /// Header record of the 240-character remittance file, the first line FileHelpers writes.
    /// FileHelpers lays fields out in declaration order, so the order of the fields here is the
    /// column order. Their widths add up to 240, so changing one width means changing another. The
    /// field initializers "0", "101" and "01600" are written unless a caller overwrites them.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMasterCob240Header
    {
        // 001/003 - Identificação do Banco na Câmara de Compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004/007 - Lote de Serviço (numérico)
        // Preenchido com zeros, na versão 040 é "0000";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 - Caractere numérico "0". 1, 1
        // Tipo de Registro = "0" (Registro Header);
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        // 009/017 - Uso Exclusivo Brancos (alfanumérico);
        // Uso FEBRABAN/CNAB;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 018/018 - Tipo de Inscrição da Empresa
        // Pessoa Física = "1";
        // Pessoa Jurídica = "2";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        // 019/032 - Número de Inscrição da Empresa
        // Número de Inscrição neste seguimento, completar com zeros à esquerda;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 033/052 - Código do Convênio no Banco
        // Convênio numérico, com zeros à esquerda, que é pré-fixado pelo Banco para update da Conta-Corrente do Cliente;
        // Utilizar a variável CÓDIGO DO CONVENIENTE desta documentação para referência sobre a composição desta numeração;
        // Caso a remessa emitida reproduza várias associações com contas - correntes complementares, esta numeração de Convênio deve ser o principal;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        // 053/058 - Agência (Apenas números; Sem o dígito verificador)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 059/059 - Dígito verificador da agência
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        // 060/070 - Conta Corrente
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 071/071 - Dígito verificador da conta
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 072/072 - Dígito verificador da Agência/Conta
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        // 073/102 - Nome da Empresa
        // Nome da Instituição pelo de qual remete o arquivo, completar com brancos a direita;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // 103/132 - Nome do Banco
        // Nome da Instituição Bancária;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        // 133/142 - Uso Exclusivo FEBRABAN/CNAB
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        // 143/143 - Código Remessa/Retorno
        // "1", remessa;
        // "2", retorno;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        // 144/151 - Data de Geração do Arquivo
        // Formato DDMMAAAA;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        // 152/157 - Hora de Geração do Arquivo
        // Formato HHMMSS;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        // 158/163 - Número Seqüêncial do Arquivo
        // Número seqüêncial de remessa ou de retorno, na versão 040 é gerado e controlado pelo gerenciador financeiro;
        // Na versão 030 pode ser verificado.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        // 164/166 - Número da Versão do Layout do Arquivo
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "101";

        // 167/171 - Densidade de Gravação do Arquivo
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";

        // 172/191 - Para Uso Reservado do Banco
        // Campo não editável com brancos;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        // 192/211 - Para Uso Reservado da Empresa
        // Campo não editável com brancos;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoEmpresa;

        // 212/240 - Uso Exclusivo FEBRABAN/CNAB
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;
    }
}
