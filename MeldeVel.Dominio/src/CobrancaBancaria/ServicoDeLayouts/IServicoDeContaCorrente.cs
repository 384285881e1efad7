/*
 * Declares how callers obtain bank licence data and collection accounts. ObterLicencaBanco and
 * ObterPropriedadeDaLicenca read licence details, ObterContaCorrente resolves an
 * IContaCorrenteCobranca for a ContratoBancario and modality, and ObterCedenteEmpresa maps an
 * EmpresaLocal to an IEntidadeBancaria.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts
{
    public interface IServicoDeContaCorrente
    {
        System.Exception ExcessaoTipoLicencaNaoPermitida { get; }

        List<ContratoBancarioLicencaBanco> ObterLicencaBanco(EmpresaLocal empresaLocal, string bancoCodigo = null, bool preencherCombo = false);

        ContratoBancarioPropriedadeDaLicenca ObterPropriedadeDaLicenca(ContratoBancario contratoBancario, string arquivoDeLicenca = null, ContratoBancarioLicenca contratoBancarioLicenca = null, bool ehRemessa = false);
        /// <summary>
        /// Every optional argument defaults to false or null, so the shortest call passes only the
        /// contract and modalidadeId.
        /// </summary>
        IContaCorrenteCobranca ObterContaCorrente(ContratoBancario contratoBancario, int modalidadeId, bool ehRemessa = false, string acaoDaRemessa = null, bool ehGeracao = false, string codigoLayout = null);
        IEntidadeBancaria ObterCedenteEmpresa(EmpresaLocal empresaLocal);
    }
}
