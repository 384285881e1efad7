/*
 * Helpers the CNAB tests share. Fixed-width lines are built blank, with values laid at 1-based
 * columns, and read back by column range. Return files are written to uniquely named temporary
 * files. A sample collection account and slip are built fresh for each test to adjust. Remessa
 * runs the account's GeraArquivoDeRemessa into a temporary file and returns its lines, and
 * RegistroDeNotasFiscais chains Conta, Documento and Remessa to pick out the invoice record.
 */
using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.NotasFiscais;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Data the CNAB tests share: a fixed-width line built by column, and a collection account.</summary>
    internal static class CnabTeste
    {
        /// <summary>A line of the given width, blank, with each value written from its 1-based column.</summary>
        public static string Linha(int largura, params (int coluna, string valor)[] campos)
        {
            var linha = new char[largura];
            for (var i = 0; i < largura; i++) linha[i] = ' ';
            // Fields are copied in argument order, so a later field overwrites an earlier one
            // where they overlap, and a value running past the width makes CopyTo throw; for
            // example Linha(6, (2, "ab")) gives " ab   ".
            foreach (var (coluna, valor) in campos) valor.CopyTo(0, linha, coluna - 1, valor.Length);
            return new string(linha);
        }

        /// <summary>Text from a 1-based column range of a line.</summary>
        public static string Colunas(string linha, int de, int ate) => linha.Substring(de - 1, ate - de + 1);

        public static string ArquivoTemporario(params string[] linhas)
        {
            var caminho = Path.Combine(Path.GetTempPath(), "cnab_" + Guid.NewGuid().ToString("N") + ".txt");
            // Lines are joined with CRLF and the last one also ends in CRLF; the caller deletes
            // the file once it has been read.
            File.WriteAllText(caminho, string.Join("\r\n", linhas) + "\r\n");
            return caminho;
        }

        /// <summary>The lines of the remittance the account writes, through a temporary file.</summary>
        public static string[] Remessa(ContaCorrenteCobranca conta)
        {
            var caminho = Path.Combine(Path.GetTempPath(), "rem_" + Guid.NewGuid().ToString("N") + ".txt");
            conta.GeraArquivoDeRemessa(caminho);
            var linhas = File.ReadAllLines(caminho);
            // The file is deleted before the lines are returned, so a successful call leaves no
            // file behind.
            File.Delete(caminho);
            return linhas;
        }

        /// <summary>
        /// The invoice record (type 4) of a CNAB 400 remittance of one slip with two invoices, 1001 (100.00, 20/02/2025,
        /// key of 1s) and 1002 (50.00, 21/02/2025, key of 2s).
        /// </summary>
        public static string RegistroDeNotasFiscais(string layout, string banco)
        {
            var conta = Conta(layout, banco, "1234", "0012345", "6", "1");
            conta.OutrasInformacoes1 = "1234567";
            var documento = Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.GerarRegistroNotaFiscalNaRemessa = true;
            documento.NotasFiscais.Add(new NotaFiscal { Numero = "1001", ValorNota = 100.00m, DataEmissao = new DateTime(2025, 2, 20), Chave = new string('1', 44) });
            documento.NotasFiscais.Add(new NotaFiscal { Numero = "1002", ValorNota = 50.00m, DataEmissao = new DateTime(2025, 2, 21), Chave = new string('2', 44) });
            conta.DocumentosCobranca.Add(documento);
            // Single throws unless exactly one line starts with "4", so a remittance with no
            // invoice record, or with two, fails here.
            return Remessa(conta).Single(l => l.StartsWith("4"));
        }

        public static ContaCorrenteCobranca Conta(string layout, string banco, string agencia, string conta, string digitoConta, string carteira)
        {
            var contaCorrente = new ContaCorrenteCobranca(null)
            {
                LayoutDeCobranca = layout,
                EhRemessa = true,
                AcaoRemessa = "01",
                CodigoConvenio = "4567890",
                NumeroRemessa = 7,
                Carteira = new Carteira { Codigo = carteira },
                Cedente = new EntidadeBancaria { Nome = "EMPRESA TESTE LTDA", CnpjCpf = "11222333000181", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj },
                ContaCedente = new IdentificacaoDaContaCorrente { CodigoDoBanco = banco, NumeroDaAgencia = agencia, NumeroDaConta = conta, DigitoVerificadorDaConta = digitoConta }
            };
            contaCorrente.AtribuirBanco(banco, banco, "BANCO");
            return contaCorrente;
        }

        public static DocumentoCobranca Documento()
        {
            // ValorDocumento 150.00 equals the two invoices of RegistroDeNotasFiscais, 100.00 +
            // 50.00, and the due date 03/03/2025 gives the due factor 1009 in the bar code of the
            // remittance tests.
            var documento = new DocumentoCobranca
            {
                NossoNumero = "00000000123",
                NumeroDocumento = "NF1001",
                NumeroControle = "55",
                DataDocumento = new DateTime(2025, 2, 20),
                DataVencimento = new DateTime(2025, 3, 3),
                ValorDocumento = 150.00m,
                TipoDocumento = "01",
                Aceito = "N"
            };
            // The CPF is given with punctuation; the 237_Cnab400 remittance test expects it at
            // columns 221–234 as 00012345678909, digits only and zero-filled to 14.
            documento.Sacado = new EntidadeBancaria
            {
                Nome = "JOSE DA SILVA", CnpjCpf = "123.456.789-09", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cpf,
                Endereco = "RUA A", NumeroDoEndereco = "10", BairroDoFavorecido = "CENTRO", Cep = "01001-000", Cidade = "SAO PAULO", Uf = "SP"
            };
            return documento;
        }
    }
}
