/*
 * Prepares the injected IAdministracaoCredito for a remittance run. ObterContaCorrente copies the
 * chosen layout's settings and the convenio's extra fields onto it, resolves the branch entity,
 * then derives the period dates from the periodicity. ObterPropriedadeAdminCredito looks a layout
 * up through IServicoAdminCreditoLayout and returns a copy of its label and mask properties.
 */
using System;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts
{
    public class ServicoDeContaCorrenteAdminCredito : IServicoDeContaCorrenteAdminCredito
    {
        private readonly IAdministracaoCredito _administracaoCredito;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly IServicoAdminCreditoLayout _servicoAdminCreditoLayout;

        public ServicoDeContaCorrenteAdminCredito(IAdministracaoCredito administracaoCredito, IServicoDeFilial servicoDeFilial, IServicoAdminCreditoLayout servicoAdminCreditoLayout)
        {
            _administracaoCredito = administracaoCredito;
            _servicoDeFilial = servicoDeFilial;
            _servicoAdminCreditoLayout = servicoAdminCreditoLayout;
        }

        /// <summary>
        /// Fills and returns the same injected instance on every call rather than a new object, so
        /// a second call overwrites the values set by the first.
        /// </summary>
        public IAdministracaoCredito ObterContaCorrente(Filial filial, string layoutRemessa, ConvenioAdminCredito convenio)
        {
            _administracaoCredito.LayoutRemessa = layoutRemessa;
            _administracaoCredito.OutrasInformacoes2 = convenio.OutrasInformacoes2;
            _administracaoCredito.OutrasInformacoes1 = convenio.OutrasInformacoes1;
            _administracaoCredito.OutrasInformacoes3 = convenio.OutrasInformacoes3;
            // layoutRemessa must be one of the convenio's layouts: FirstOrDefault yields null
            // otherwise and the next line throws.
            var layoutDoConvenio = convenio.LayoutsDoConvenio.FirstOrDefault(x => x.Layout == layoutRemessa);
            _administracaoCredito.Periodicidade = layoutDoConvenio.TipoPeriodo;
            _administracaoCredito.GerarRegistroComplementar = layoutDoConvenio.GerarRegistroComplementar;
            _administracaoCredito.Cedente = _servicoDeFilial.ObterEntidadeFilial(filial.Codigo, null, false);
            // Must follow the Periodicidade assignment above, since the dates are chosen from it.
            PreencherDataInicioEFimDoPeriodo(_administracaoCredito);
            return _administracaoCredito;
        }

        /// <summary>
        /// Value 1 sets both dates to today; value 2 sets the seven days ending yesterday, so if
        /// today is day 10 the period runs from day 3 to day 9. Any other value leaves both dates
        /// as they were.
        /// </summary>
        public void PreencherDataInicioEFimDoPeriodo(IAdministracaoCredito administracao)
        {
            switch (administracao.Periodicidade)
            {
                case 1:
                    administracao.DataInicioPeriodo = DateTime.Today;
                    administracao.DataFimPeriodo = administracao.DataInicioPeriodo;
                    break;
                case 2:
                    var dataInicio = DateTime.Today.AddDays(-7);
                    administracao.DataInicioPeriodo = dataInicio;
                    administracao.DataFimPeriodo = dataInicio.AddDays(6);
                    break;
            }
        }

        public IPropriedadeAdminCredito ObterPropriedadeAdminCredito(string layoutRemessa)
        {
            // Null when the code has no layout for the company's country, in which case reading
            // PropriedadeAdminCredito on the next line throws.
            var layoutDoCobranca = _servicoAdminCreditoLayout.ObterPor(layoutRemessa);
            var contrato = ConvertePropriedadeDaLicencaEmContratoBancarioPropriedadeDaLicenca(layoutDoCobranca.PropriedadeAdminCredito);
            return contrato;
        }
        /// <summary>
        /// Copies every label, mask and bank field into a new PropriedadeAdminCredito, so callers
        /// get an object separate from the catalogue layout's.
        /// </summary>
        private static PropriedadeAdminCredito ConvertePropriedadeDaLicencaEmContratoBancarioPropriedadeDaLicenca(IPropriedadeAdminCredito layoutPropriedadeAdminCredito)
        {
            return new PropriedadeAdminCredito
            {
                BancoCodigo = layoutPropriedadeAdminCredito.BancoCodigo,
                BancoNumero = layoutPropriedadeAdminCredito.BancoNumero,
                ConvenioLabel = layoutPropriedadeAdminCredito.ConvenioLabel,
                ConvenioMascara = layoutPropriedadeAdminCredito.ConvenioMascara,
                OutrasInformacao1Label = layoutPropriedadeAdminCredito.OutrasInformacao1Label,
                OutrasInformacao1Mascara = layoutPropriedadeAdminCredito.OutrasInformacao1Mascara,
                OutrasInformacao2Label = layoutPropriedadeAdminCredito.OutrasInformacao2Label,
                OutrasInformacao2Mascara = layoutPropriedadeAdminCredito.OutrasInformacao2Mascara,
                OutrasInformacao3Label = layoutPropriedadeAdminCredito.OutrasInformacao3Label,
                OutrasInformacao3Mascara = layoutPropriedadeAdminCredito.OutrasInformacao3Mascara,
                TemOutrasInformacoes = layoutPropriedadeAdminCredito.TemOutrasInformacoes
            };
        }
    }
}
