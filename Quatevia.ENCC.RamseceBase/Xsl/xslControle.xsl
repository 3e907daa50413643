<?xml version="1.0" encoding="utf-8"?>
<!-- Rapport HTML d'un contrôle (XML du DataSet dsControle) : synthèse des erreurs, erreurs, rapports -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:template match="/dsControle">
    <html>
      <head>
        <meta charset="utf-8" />
        <title>Rapport de contrôle</title>
        <style>table { border-collapse: collapse; margin-bottom: 1em; } th, td { border: 1px solid #999; padding: 2px 6px; } .bloquant { color: #b00; }</style>
      </head>
      <body>
        <h1>Rapport de contrôle</h1>
        <xsl:if test="ERREUR_SYNTHESE">
          <h2>Synthèse des erreurs</h2>
          <table>
            <tr><th>Code</th><th>Libellé</th><th>Nombre</th><th>Taux</th><th>Bloquant</th></tr>
            <xsl:for-each select="ERREUR_SYNTHESE">
              <tr><td><xsl:value-of select="Code" /></td><td><xsl:value-of select="Libelle" /></td><td><xsl:value-of select="NbErreur" /></td><td><xsl:value-of select="Taux" /></td><td><xsl:if test="Bloquant='true'">Oui</xsl:if><xsl:if test="Bloquant!='true'">Non</xsl:if></td></tr>
            </xsl:for-each>
          </table>
        </xsl:if>
        <h2>Erreurs (<xsl:value-of select="count(ERREUR)" />)</h2>
        <xsl:if test="ERREUR">
          <table>
            <tr><th>Ligne</th><th>Code</th><th>Contrôle</th><th>Donnée en erreur</th><th>Bloquant</th></tr>
            <xsl:for-each select="ERREUR">
              <tr>
                <xsl:if test="Bloquant='true'"><xsl:attribute name="class">bloquant</xsl:attribute></xsl:if>
                <td><xsl:value-of select="NumeroLigne" /></td><td><xsl:value-of select="CodeControle" /></td><td><xsl:value-of select="NomControle" /></td><td><xsl:value-of select="Erreur" /></td><td><xsl:if test="Bloquant='true'">Oui</xsl:if><xsl:if test="Bloquant!='true'">Non</xsl:if></td>
              </tr>
            </xsl:for-each>
          </table>
        </xsl:if>
        <xsl:for-each select="RAPPORTS">
          <xsl:variable name="num" select="NumRapport" />
          <h2><xsl:value-of select="Description" /></h2>
          <table>
            <tr><th><xsl:value-of select="Col1Nom" /></th><th><xsl:value-of select="Col2Nom" /></th><th><xsl:value-of select="Col3Nom" /></th><th><xsl:value-of select="Col4Nom" /></th></tr>
            <xsl:for-each select="../DATA_RAPPORT[CodeRapport=$num]">
              <tr><td><xsl:value-of select="Col1Valeur" /></td><td><xsl:value-of select="Col2Valeur" /></td><td><xsl:value-of select="Col3Valeur" /></td><td><xsl:value-of select="Col4Valeur" /></td></tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
