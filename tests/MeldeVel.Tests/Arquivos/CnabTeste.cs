using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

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
            foreach (var (coluna, valor) in campos) valor.CopyTo(0, linha, coluna - 1, valor.Length);
            return new string(linha);
        }

        /// <summary>Text from a 1-based column range of a line.</summary>
        public static string Colunas(string linha, int de, int ate) => linha.Substring(de - 1, ate - de + 1);

        public static string ArquivoTemporario(params string[] linhas)
        {
            var caminho = Path.Combine(Path.GetTempPath(), "cnab_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(caminho, string.Join("\r\n", linhas) + "\r\n");
            return caminho;
        }

        /// <summary>The lines of the remittance the account writes, through a temporary file.</summary>
        public static string[] Remessa(ContaCorrenteCobranca conta)
        {
            var caminho = Path.Combine(Path.GetTempPath(), "rem_" + Guid.NewGuid().ToString("N") + ".txt");
            conta.GeraArquivoDeRemessa(caminho);
            var linhas = File.ReadAllLines(caminho);
            File.Delete(caminho);
            return linhas;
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
            documento.Sacado = new EntidadeBancaria
            {
                Nome = "JOSE DA SILVA", CnpjCpf = "123.456.789-09", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cpf,
                Endereco = "RUA A", NumeroDoEndereco = "10", BairroDoFavorecido = "CENTRO", Cep = "01001-000", Cidade = "SAO PAULO", Uf = "SP"
            };
            return documento;
        }
    }
}
