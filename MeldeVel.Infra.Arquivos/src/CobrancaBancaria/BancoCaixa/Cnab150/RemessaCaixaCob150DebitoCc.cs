/*
 * Builds a bank 104 CNAB150 direct-debit remittance. The list holds one A header, then one E
 * record per DocumentoCobranca of the current account, then one Z trailer. Two instance counters
 * supply numbers as records are built. The record sequence is shared by the E records and the
 * trailer, while the header takes none. The scheduling number advances once per E record. Both
 * counters only ever increase, so numbering on one instance carries on across calls. The trailer
 * reads the finished list, so it must be added last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    public class RemessaCaixaCob150DebitoCc : BaseGerarArquivoRemessaCobranca
    {
        private int _sequencialRegistroArquivo;
        private int _numeroAgendamentoCliente;
        private const string CodigoSolicitacaoBaixa = "02";
        /// <summary>
        /// Gives the base class the layout description that matches this generator.
        /// </summary>
        public RemessaCaixaCob150DebitoCc()
        {
            LayoutBancario = new BancoCaixaCob150Layout();
        }

        /// <summary>
        /// The engine can map five record types, but this class only produces A, E and Z records.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            typeof(BancoCaixaCob150SegmentoAHeader),
            typeof(BancoCaixaCob150SegmentoB),
            typeof(BancoCaixaCob150SegmentoE),
            typeof(BancoCaixaCob150SegmentoF),
            typeof(BancoCaixaCob150SegmentoZTrailer)
        );

        /// <summary>
        /// With three documents, the list is header, E1, E2, E3, trailer: the E records get
        /// sequence 1 to 3 and the trailer gets 4.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Matches the exact type, so only the E records count toward the total debit value.
            var detalhes = listaDeRegistros.Where(c => c.GetType() == typeof(BancoCaixaCob150SegmentoE)).Cast<BancoCaixaCob150SegmentoE>().ToList();

            // Count here excludes the trailer; with a header and 3 E records it is 4, and debits
            // of 10.00, 20.50 and 5.00 sum to 35.50.
            var trailler = ObterTraillerArquivo(listaDeRegistros.Count, detalhes.Sum(c =>c.ValorDebito));
            listaDeRegistros.Add(trailler);
        }

        private BancoCaixaCob150SegmentoZTrailer ObterTraillerArquivo(int totalRegistro, decimal valorTotalDebitos)
        {
            var trailler = new BancoCaixaCob150SegmentoZTrailer();
            // The increment counts the trailer itself, so 4 records already in the list give "5".
            // An empty document list gives "2" and a value of 0.
            trailler.TotalRegistro = (++totalRegistro).ToString();
            trailler.ValorTotalRegistroArquivo = valorTotalDebitos;
            trailler.NumeroSequencialRegistro = ObterSequencialRegistroNoArquivo().ToString();

            return trailler;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each document yields exactly one E record, in the order of DocumentosCobranca.
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoE = ObterRegistroSegmentoE(documento);
                listaDeRegistros.Add(segmentoE);
            }
        }

        private BancoCaixaCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
        {
            // ContaCorrenteSacado must be non-null here, since AgenciaDebito reads it without a
            // null check. The initializer takes the sequence number before the scheduling number,
            // and both counters advance once for each document.
            var registroSegmentoE = new BancoCaixaCob150SegmentoE()
            {
                IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
                AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia,
                IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
                DataVencimento = documento.DataVencimento,
                ValorDebito = documento.ValorDocumento,
                Moeda = CodigoMoedasCaixaDebitoCc.REAL,
                NumeroSequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroAgendamentoCliente = ObterNumeroAgendamentoCliente().ToString(),
                UsoDaEmpresa = documento.NumeroControle
            };

            // Only remittance action "02" sets the movement code to 1, the value of
            // BancoCaixaTiposDeMovimentoDebitos.CANCELAMENTO. For any other action the field is
            // left unassigned here.
            if (CodigoSolicitacaoBaixa == this.ContaCorrenteCobranca.AcaoRemessa)
                registroSegmentoE.CodigoDoMovimento = 1;

            return registroSegmentoE;
        }
        private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
        {
            // Falls back to agency plus account only when the account or its
            // IdentificacaoClienteBanco is null. A whitespace-only value trims to an empty string
            // and is kept.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim()
                   ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private static string ObterIdentificadorAgenciaEConta(DocumentoCobranca documento)
        {
            // The agency is padded to six zeros and cut to its first six characters: "1234" gives
            // "001234", and "12345678" gives "123456". A null agency drops out of the
            // concatenation.
            var numeroAgencia = (documento.ContaCorrenteSacado?.NumeroDaAgencia)?.PadLeft(6, '0').Substring(0, 6);
            // The check digit is used only when NumeroDaConta is null, and "" when both are null,
            // which becomes "000000" after padding.
            var numeroDaConta = documento.ContaCorrenteSacado?.NumeroDaConta ?? documento.ContaCorrenteSacado?.DigitoVerificadorDaConta ?? "";

            var numeroConta = numeroDaConta.PadLeft(6, '0').Substring(0, 6);
            
            // For example, agency "1234" and account "567" give "001234000567".
            return numeroAgencia + numeroConta;
        }

        private string ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
        {
            // Same fallback rule as the bank identification: used only when the value is null,
            // with trimmed blanks kept as an empty string.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim()
                ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private int ObterNumeroAgendamentoCliente()
        {
            return ++_numeroAgendamentoCliente;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroReader = ObterReaderArquivo();
            listaDeRegistros.Add(registroReader);
        }

        private BancoCaixaCob150SegmentoAHeader ObterReaderArquivo()
        {
            // The header takes no sequence number, so the first E record is numbered 1.
            var segmentoA = new BancoCaixaCob150SegmentoAHeader();

            segmentoA.Banco = "104";
            segmentoA.CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>();
            segmentoA.Convenio = this.ContaCorrenteCobranca.CodigoConvenio;
            segmentoA.NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos();
            // Keeps only the first word of the literal as the bank name.
            segmentoA.NomeDoBanco = "CAIXA ECONOMICA FEDERAL".Split(' ')[0];
            // Uses the local date of the day the file is built.
            segmentoA.DataGeracao = DateTime.Today;
            segmentoA.IdentificacaoServico = "DEBITO AUTOMATICO";
            segmentoA.LayoutArquivo = BancoCaixaCob150VersoesLayout.VERSAO04;
            segmentoA.IdentificacaoAmbienteCliente = "P";
            segmentoA.IdentificacaoAmbienteClienteCaixa = "P";
            segmentoA.Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia;
            // A CPF registration gives "001"; any other registration type gives "003".
            segmentoA.OperacaoConta = ObterOperacaoDaConta(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao);
            // Leading zeros are stripped: "000012345" gives "12345", and an all-zero account
            // number gives an empty string.
            segmentoA.NumeroConta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.TrimStart('0');
            segmentoA.DigitoDaConta = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
            segmentoA.NumeroRemessa = this.ContaCorrenteCobranca.NumeroRemessa.ToString();

            return segmentoA;
        }

        private string ObterOperacaoDaConta(EnumTipoDeInscricaoGenerico tipoDeInscricaoGenerico)
        {
            return tipoDeInscricaoGenerico == EnumTipoDeInscricaoGenerico.CPF 
                ? "001"
                : "003";
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            return ++_sequencialRegistroArquivo;
        }
    }
}
