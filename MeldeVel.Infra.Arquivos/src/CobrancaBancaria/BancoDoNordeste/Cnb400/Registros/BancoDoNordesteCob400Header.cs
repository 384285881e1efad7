/*
 * Describes the 400-character header line of a Banco do Nordeste CNAB 400 remittance file as a
 * FileHelpers fixed-length record. Fields are read and written in declaration order, so each
 * field's position in the line comes from the sum of the widths declared above it. Fields with
 * initializers hold constant header content. The others (agency, account, client name, generation
 * date, client code and sequence) are set by the code that builds the file. Right-aligned fields
 * are padded with '0' and left-aligned ones with spaces.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400.Registros
{
    /// <summary>
    /// The widths add up to 400 (2+15+4+2+7+1+6+30+6+3+291+6+1+1+7+3+15), so adding, removing or
    /// resizing a field moves every later field.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoNordesteCob400Header
    {
        // 1 - 2 2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        // 3 - 17 15
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        // 18 - 21 Agencia cedente 4
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCedente;

        // 22 - 23 Zeros 2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        // 24 - 30 Conta cedente    7
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCedente;

        // 31 dig da conta cedente
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCedente;

        // 32 - 37
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 38 - 67
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCliente;

        // 68 - 73
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        //74 - 76
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoCliente;

        // 77 - 367 Brancos    291
        [FieldFixedLength(291)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;


        //368 - 373 - Sequencial do registro no arquivo 6
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        // 374
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        //375
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Remessa = $"{EnumTipoDeArquivo.Remessa.To<int>()}";

        //376 a 382 = REMESSA
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa = "REMESSA";

        //383 a 385 = 004
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco = "004";

        //386 a 400 = B. DO NORDESTE
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco = "B. DO NORDESTE";


    }
}
