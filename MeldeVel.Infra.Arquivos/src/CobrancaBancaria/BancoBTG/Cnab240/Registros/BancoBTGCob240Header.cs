using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    /// <summary>
    /// File header record, 240 columns, with fields in column order. The reader identifies it by
    /// "00000" at columns 4 to 8, which means batch 0000 followed by type '0'.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBTGCob240Header
    {
        // 001 003 003 Código do Banco na compensação M BC99
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004 007 004 Número do lote remessa/retorno 9 Número seqüencial
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 008 001 Tipo de registro M 0
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        // 009 017 009 Brancos M Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 018 018 001 Tipo de inscrição da empresa M 1 ou 2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        // 019 032 014 CNPJ D CNPJ
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 033 052 020 Código do Convenio no Banco  A Preencher com o código de acordo com o BACEN
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        // 053 057 005 Agência M Prefixo da agência sem o dígito
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 058 058 001 Dígito da Agência M Branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgDigito;

        // 059 070 012 Número da Conta Corrente M Campo numérico com zeros à esquerda. No caso de conta de cobrança, preenchee os algarismos significativos à esquerda e os zeros não significativos à direita, posicionando o traço de dígito anterior ao último algarismo. Exemplo: depósito à conta 510625, posição 068 e 069 (carteira), posição 070 um espaços e o algarismo 5, posições 71 a 74 (agência) - 0741, posição 76 traço (-) e posição 77 o algarismo 5. Os códigos possíveis de cadastramento das contas de cobrança são: 510625 - e 540800 - (para contas vinculadas ao cadastro de CGC).
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        // 071 071 001 Dígito Verificador da Conta M Numérico ou Branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 072 072 001 Dígito Verificador da Ag/Conta M Numérico ou Branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ag_ContaDigito;

        // 073 102 030 Nome da Empresa M Nome do Cliente
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // 103 132 030 Nome do Banco M Nome do Banco
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        // 133 142 010 Brancos M Brancos
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 143 143 001 Característica da Prestação 9 1-Remessa 2-Retorno
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        // 144 151 008 Data de geração do arquivo M DDMMAAAA
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        // 152 157 006 Hora da Geração/Gravação M HHMMSS
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        // 158 163 006 Seqüência 9 Seqüencial
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        // 164 166 003 Versão do layout do arquivo M
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "103";

        // 167 171 005 Densidade de Gravação do Arquivo M 
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DencidadeGravacao = "1600";

        // 172 191 020 Uso do Banco
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        // 192 211 020 Uso da Empresa
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        // 212 240 029 Uso Reservado para futuros desenvolvimentos
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
