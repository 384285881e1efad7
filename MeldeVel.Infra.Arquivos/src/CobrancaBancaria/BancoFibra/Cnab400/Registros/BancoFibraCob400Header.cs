using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros
{
    /// <summary>
    /// Remittance header, record type "0", which is the first line of the file. The widths are
    /// 1+7+2+15+20+30+3+15+6+294+6+1 = 400. CodigoRemessa is an int, so it is written as the single
    /// digit set by the caller. DataGeracao is written as ddMMyy, so only two digits of the year
    /// appear in the file. SequencialArquivo here begins the running count that the detail,
    /// message, invoice and trailer lines continue.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400Header
    {
        // Tipo de Registro 
        // 400-400 Numérico Zero 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        // 001-001 Numérico – Zero – 1
        // Código de Remessa - Fixo: 1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        // 002-008 Alfanumérico – 7 - REMESSA
        // Literal Remessa – Remessa
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        // 009-010 Numérico – 2
        // Código do Tipo de Serviço - Fixo: 01

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        // 011-025 Alfanumérico - Brancos - 15
        // Literal Tipo de Serviço - Fixo: COBRANCA.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        // 026-045 Alfanumérico - Brancos - 20
        // Código da Empresa
        // Uso banco: Identificação do Cliente.

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;

        // 046-075 Alfanumérico – Brancos - 30
        // Nome por extenso da empresa. 
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // 076-078 Numérico – Brancos - 3
        // Código do Banco - Fixo: 224
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;


        // 079-093 Alfanumérico - Brancos - 15
        // Nome do Banco por extenso - Fixo: Banco FIBRA
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        // 094-099 Alfanumérico – Brancos - 6
        // Data de Geração. 

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        // Brancos para a FIBRA
        // 100-393 Alfanumérico – Brancos - 294
        [FieldFixedLength(294)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 394-399 Numérico – Zeros - 6
        // Número sequencial do registro no arquivo.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
