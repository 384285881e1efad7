/*
 * Builds a Santander CNAB150 automatic-debit remittance as a flat list of FileHelpers record
 * objects. CrieListaDeRegistros fixes the order: one header (segment A), one segment E per
 * document in ContaCorrenteCobranca.DocumentosCobranca, then one trailer (segment Z). The trailer
 * must be built last because it counts the list and sums the E values already added. The engine
 * registers five record types so it can write each object in that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    internal class RemessaBancoSantanderCob150 : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoSantanderCob150()
        {
            // Assigns the Santander CNAB150 layout to the inherited LayoutBancario property.
            LayoutBancario = new BancoSantaderCob150Layout();

        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // MultiRecordEngine picks each record's fixed-width format from the runtime type of
            // each object in the list.
            MultiRecordEngine engine = new MultiRecordEngine(
                typeof(BancoSantanderCob150SegmentoAHeader),
                typeof(BancoSantanderCob150SegmentoB),
                typeof(BancoSantanderCob150SegmentoE),
                typeof(BancoSantanderCob150SegmentoF),
                typeof(BancoSantanderCob150SegmentoZTrailer));

            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();
            // The order matters: the trailer's total is taken from the list size, so header and
            // details must already be in it.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // One E record per document; with no documents the file is header plus trailer, with
            // total 2 and value 0.
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroE = ObterRegistroSegmentoE(documento);
                listaDeRegistros.Add(registroE);
            }
        }

        private BancoSantanderCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
        {
            // Agency and client IDs come from the payer's account, the amount and due date from
            // the document, and NumeroControle goes to the company-use field.
            var registroE = new BancoSantanderCob150SegmentoE
            {
                IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
                AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia,
                IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
                DataVencimento = documento.DataVencimento,
                ValorDebito = documento.ValorDocumento,
                Moeda = CodigoMoedasSantanderDebitoCc.REAL,
                TipoIdebtificacaoCliente = ObterIdentificacaoCliente(documento.Sacado.TipoDeInscricao),
                IdentificacaoCliente = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                UsoDaEmpresa = documento.NumeroControle
            };

            return registroE;
        }

        private string ObterIdentificacaoCliente(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "1" : "2";
        }

        private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
        {
            // Uses the trimmed bank-side client ID when present. Only null falls back to agency
            // plus account; an ID of spaces trims to an empty string and is sent empty.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private static string ObterIdentificadorAgenciaEConta(DocumentoCobranca documento)
        {
            // Each part is zero-padded to six characters, then only the first six are kept.
            // Example: agency "1234" and account "98765" give "001234098765"; agency "1234567" is
            // cut to "123456". A null agency contributes nothing, so the result is just the six
            // account characters.
            var agencia = documento.ContaCorrenteSacado?.NumeroDaAgencia?.PadLeft(6,'0').Substring(0,6);
            // If NumeroDaConta is null the check digit is used instead, and if both are null the
            // part is "000000".
            var conta = (documento.ContaCorrenteSacado?.NumeroDaConta ?? documento.ContaCorrenteSacado?.DigitoVerificadorDaConta ?? "").PadLeft(6, '0').Substring(0,6);
            return  agencia + conta;
        }

        private string ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
        {
            // Same rule as the bank-side ID: a trimmed company-side ID, with the
            // agency-plus-account fallback only on null.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Matches on the exact type, so only segment E records feed the total of ValorDebito.
            var registrosE = listaDeRegistros.Where(c => c.GetType() == typeof(BancoSantanderCob150SegmentoE)).Cast<BancoSantanderCob150SegmentoE>().ToList();
            // Counted before the trailer goes into the list, so one is added for the trailer.
            // Example: header plus 3 debits gives 5.
            var trailler = ObterTraillerArquivo(listaDeRegistros.Count + 1, registrosE.Sum(c=>c.ValorDebito));
            listaDeRegistros.Add(trailler);
        }

        private BancoSantanderCob150SegmentoZTrailer ObterTraillerArquivo(int totalRegistro, decimal valorTotalRegisto)
        {
            var trailler = new BancoSantanderCob150SegmentoZTrailer()
            {
                TotalRegistro = totalRegistro.ToString(),
                ValorTotalRegistroArquivo = valorTotalRegisto
 
            };
            return trailler;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterReaderArquivo();
            listaDeRegistros.Add(header);
        }

        private BancoSantanderCob150SegmentoAHeader ObterReaderArquivo()
        {
            // Bank code and bank name are fixed, the date is the local date with no time, and
            // accents are removed from the company name.
            BancoSantanderCob150SegmentoAHeader header = new BancoSantanderCob150SegmentoAHeader()
            {
                Banco = "033",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio,
                IdentificacaoServico = "DEBITO AUTOMATICO",
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BANCO SANTANDER",
                DataGeracao = DateTime.Today,
                LayoutArquivo = "06",
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return header;
        }
    }
}
