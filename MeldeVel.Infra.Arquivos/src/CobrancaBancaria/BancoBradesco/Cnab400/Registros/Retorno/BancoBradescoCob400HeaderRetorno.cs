/*
 * Maps the first and last 400-character lines of a CNAB400 return file onto FileHelpers records;
 * the type 1 and type 4 detail lines lie between them. As in the detail records, each field takes
 * exactly its FieldFixedLength characters in declaration order, so the widths must keep summing to
 * 400, and any change shifts every later column. The header converts its generation date to
 * DateTime and two codes to int. The trailer converts only those same two codes and keeps all its
 * counts and totals as raw digit strings, leaving any numeric reading to whoever uses them.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Header record, type 0, whose widths add up to 400. Operacao and TipoDeServico are parsed as
    /// int, so their leading zeros are not kept: 01 in columns 10 to 11 becomes 1, and writing it
    /// back restores 01 through right alignment with '0'. DataGeracao is the only field parsed as a
    /// date, using day, month and two-digit year. DataDeCredito at columns 380 to 385 stays a
    /// six-character string. The 266-character Brancos is what places DataDeCredito there, because
    /// the fields before it end at column 113 and 113 + 266 = 379.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetorno
    {
        /// 001 - 001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 002 - 002
        /// Id Retorno
        /// '2'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// 003 - 009
        /// Literal Retorno
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// 010 - 011
        /// '01'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// 012 - 026
        /// 'COBRANCA'
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// 027 - 046
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// 047 - 076
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// 077 - 079
        /// Codigo Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        /// <summary>
        /// 080 - 094
        /// Nome do Banco
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// 095 - 100
        /// Data de geração
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// 101 - 108
        /// Densidade
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Densidade;

        /// <summary>
        /// 109 - 113
        /// Aviso Bancário
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        /// 114 - 379
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// 380 - 385
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        /// 386 - 394
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        /// 395 - 400
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistro;
    }

    /// <summary>
    /// Trailer record, type 9, whose widths also add up to 400. Apart from Operacao and
    /// TipoDeServico, which are parsed as int, every quantity and value is kept as text. As a
    /// result, a 14-digit TotalCobrancaSimples is not scaled into currency units here, and any
    /// decimal places must be applied by the reader. The count and value pairs follow one another
    /// at fixed widths of 5 and 12 characters from column 58 up to column 188. After them, the
    /// 174-character Brancos4 moves ValorTitulosRateio to column 363, because 188 + 174 = 362.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetorno
    {
        /// <summary>
        /// 001 - 001
        /// '9'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// 002 - 002
        /// Id Retorno
        /// '2'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// 003 - 004
        /// '01'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// 005 - 007
        /// Codigo Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        /// <summary>
        /// 008 - 017
        /// Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 018 - 025
        /// Quantidade de Títulos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TitulosCobrancaSimples;

        /// <summary>
        /// 026 - 039
        /// Valor Total
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TotalCobrancaSimples;

        /// <summary>
        /// 040 - 047
        /// Aviso Bancário
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        /// <summary>
        /// 048 - 057
        /// Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 058 - 062
        /// Quantidade de Entradas confirmadas
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeEntrada;

        /// <summary>
        /// 063 - 074
        /// Valor Registro de Entradas
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ValorTituloEntrada;

        /// <summary>
        /// 075 - 086
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public String ValorRegistroLiquidacao;

        /// <summary>
        /// 087 - 091
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public String QuantidadeLiquidacao;

        /// <summary>
        /// 092 - 103
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public String ValorRegistroOcorrencia;

        /// <summary>
        /// 104 - 108
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeBaixas;

        /// <summary>
        /// 109 - 120
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ValorRegistroBaixa;

        /// <summary>
        /// 121 - 125
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public String QuantidadeTituloCancelado;

        /// <summary>
        /// 126 - 137
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public String ValorTitulosCancelados;

        /// <summary>
        /// 138 - 142
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public String QuantidadeTituloAlterado;

        /// <summary>
        /// 143 - 154
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public String ValorTitulosAlterado;

        /// <summary>
        /// 155 - 159
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public String QuantidadeTituloAbatimento;

        /// <summary>
        /// 160 - 171
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public String ValorTitulosAbatimento;

        /// <summary>
        /// 172 - 176
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public String QuantidadeTituloProtesto;

        /// <summary>
        /// 177 - 188
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public String ValorTitulosProtesto;

        /// <summary>
        /// 189 - 362
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// 363 - 377
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        /// 378 - 385
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeTituloRateio;

        /// 386 - 394
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right,' ')]
        public string Brancos5;

        /// <summary>
        /// 395 - 400
        /// Quantidade de Linhas no Arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistro;
    }
}
