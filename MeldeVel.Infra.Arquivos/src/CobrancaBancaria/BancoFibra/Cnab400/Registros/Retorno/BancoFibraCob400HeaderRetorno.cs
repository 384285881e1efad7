using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Return-file header, record type "0". Operacao and TipoDeServico are parsed as int, so
    /// non-digit text in those columns makes the line unreadable. DataGeracao is parsed with
    /// ddMMyy. The widths are 1+7+2+15+20+30+3+15+6+5+3+5+6+275+6+1 = 400. SequencialRetorno
    /// (108-112) is the remittance sequence number the bank reports, and it is kept as a
    /// left-aligned string, so any padding it arrives with is kept as is. Convenio is zero-padded
    /// on the left, unlike CodigoEmpresa in the remittance header, which is blank-padded on the
    /// right, so comparing the two values needs normalising first.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400HeaderRetorno
    {
        // Tipo de Registro 
        // 400-400 Numérico Zero 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        // 001-001 Numérico – Zero – 1
        // Código da Operação

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        // 002-008 Alfanumérico – 7
        // Literal de Retorno
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        // 009-010 Numérico – 2
        // Código do Tipo de Serviço - Fixo: 01
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        // 011-025 Alfanumérico - Brancos - 15
        // Literal Tipo de Serviço - Fixo: COBRANCA.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        // Identificação da empresa emissora
        // 026-045 Alfanumérico - Zeros - 20
        // Contrato/Convênio.

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        // Nome por extenso da empresa. 
        // 046-075 Alfanumérico – Brancos - 30
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // Código do Banco
        // 076-078 Numérico – Zeros - 3
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;


        // Nome por extenso do banco recebedor.
        // 079-093 Alfanumérico - Brancos - 15
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        // Data de Geração do Arquivo

        // 094-099 Alfanumérico – Brancos - 6
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        // Densidade do Arquivo

        // 100-104 Alfanumérico – Zeros - 5
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        // Unidade Densidade

        // 105-107 Alfanumérico – Zeros - 3
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UnidadeDensidade;

        // 108-112 Alfanumérico - Brancos – 5
        // Número Sequencial da Remessa.
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequencialRetorno;

        // 113-118 Alfanumérico - Brancos - 6 
        // Brancos
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        // 119-393 Alfanumérico – Brancos - 275
        // Brancos
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 394-399 Numérico – Zeros - 6
        // Número sequencial do registro no arquivo.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
