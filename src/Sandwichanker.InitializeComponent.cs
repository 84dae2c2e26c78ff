/*
 * Builds the main window's menus, toolbars, tab pages, drawing panel, coordinate grid and dialogs,
 * and wires their events to handlers.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace Sandwichanker
{
    public partial class Sandwichanker : Form
    {
        /// <summary>
        /// Layout is suspended on each container before its properties are set and resumed at the
        /// end, so controls lay out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sandwichanker));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMnSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnSpeichernUnter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMnBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuBemessung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnDruckenBemessung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnDruckvorschauBemessung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMnDruckenBestellung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnDruckvorschauBestellung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnAusschneiden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnEinfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dokumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lieferbedingungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLblMouseEnd = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnKontur = new System.Windows.Forms.ToolStripButton();
            this.tsBtnNewRect = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPktVersch = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPktNeu = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPktDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnCutoutDefine = new System.Windows.Forms.ToolStripButton();
            this.tsBtnVerstDefine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnBildVerschieben = new System.Windows.Forms.ToolStripButton();
            this.tsBtnBildEinzelnVerschieben = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnAnkerVerschieben = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZusatznadel = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZusatznadelDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblAktiveSchicht = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblBeton = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbBeton = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblSchichtdicke = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbSchichtdicke = new System.Windows.Forms.ToolStripComboBox();
            this.panel1 = new MyPanel();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtBxInputPanel = new System.Windows.Forms.TextBox();
            this.tbPgTrag = new System.Windows.Forms.TabPage();
            this.tbPgOeffnungen = new System.Windows.Forms.TabPage();
            this.tbPgVerstaerkungen = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvCoords = new System.Windows.Forms.DataGridView();
            this.Linie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Länge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Winkel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.grpBesteller = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBestellerAbwOrt = new System.Windows.Forms.TextBox();
            this.txtBestellerAbwStrasse = new System.Windows.Forms.TextBox();
            this.txtBestellerAbwEmpfaenger = new System.Windows.Forms.TextBox();
            this.txtBestellerFax = new System.Windows.Forms.TextBox();
            this.txtBestellerTelefon = new System.Windows.Forms.TextBox();
            this.txtBestellerOrt = new System.Windows.Forms.TextBox();
            this.lblBestellerAbwOrt = new System.Windows.Forms.Label();
            this.lblBestellerAbwStrasseBesteller = new System.Windows.Forms.Label();
            this.lblBestellerAbwEmpfaenger = new System.Windows.Forms.Label();
            this.lblBestellerFax = new System.Windows.Forms.Label();
            this.lblBestellerTelefon = new System.Windows.Forms.Label();
            this.lblBestellerOrt = new System.Windows.Forms.Label();
            this.lblBestellerStrasse = new System.Windows.Forms.Label();
            this.txtBestellerStrasse = new System.Windows.Forms.TextBox();
            this.txtBestellerAnsprechpartner = new System.Windows.Forms.TextBox();
            this.txtBestellerFirma = new System.Windows.Forms.TextBox();
            this.lblBestellerAnsprechpartner = new System.Windows.Forms.Label();
            this.lblBestellerFirma = new System.Windows.Forms.Label();
            this.grpAufsteller = new System.Windows.Forms.GroupBox();
            this.txtAufstOrt = new System.Windows.Forms.TextBox();
            this.txtAufstStrasse = new System.Windows.Forms.TextBox();
            this.txtAufstSachbearbeiter = new System.Windows.Forms.TextBox();
            this.txtAufstBuero = new System.Windows.Forms.TextBox();
            this.lblAufstOrt = new System.Windows.Forms.Label();
            this.lblAufstStrasse = new System.Windows.Forms.Label();
            this.lblAufstSachbearbeiter = new System.Windows.Forms.Label();
            this.lblAufstIngBuero = new System.Windows.Forms.Label();
            this.grpProjektdaten = new System.Windows.Forms.GroupBox();
            this.txtDatenDruckdatum = new System.Windows.Forms.TextBox();
            this.txtDatenBemerkung = new System.Windows.Forms.TextBox();
            this.txtDatenBezeichnung = new System.Windows.Forms.TextBox();
            this.txtDatenNummer = new System.Windows.Forms.TextBox();
            this.lblDatenDatum = new System.Windows.Forms.Label();
            this.lblDatenBemerkung = new System.Windows.Forms.Label();
            this.lblDatenBezeichnung = new System.Windows.Forms.Label();
            this.lblDatenNummer = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.grpNadelVorgaben = new System.Windows.Forms.GroupBox();
            this.chkBxNadelD3 = new System.Windows.Forms.CheckBox();
            this.rdoAnstecknadel = new System.Windows.Forms.RadioButton();
            this.rdoVerbundnadel = new System.Windows.Forms.RadioButton();
            this.rdoVerbundbuegel = new System.Windows.Forms.RadioButton();
            this.cmbNadelraster = new System.Windows.Forms.ComboBox();
            this.lblNadelraster = new System.Windows.Forms.Label();
            this.lblDaemmschichtdicke = new System.Windows.Forms.Label();
            this.cmbDaemmschichtDicke = new System.Windows.Forms.ComboBox();
            this.grpAnkervorgaben = new System.Windows.Forms.GroupBox();
            this.chkBxErgänzungsnachweis = new System.Windows.Forms.CheckBox();
            this.chkBxFertigungslage = new System.Windows.Forms.CheckBox();
            this.chkBxFLABreite3 = new System.Windows.Forms.CheckBox();
            this.chkBxFLABreite2 = new System.Windows.Forms.CheckBox();
            this.chkBxFLABreite15 = new System.Windows.Forms.CheckBox();
            this.rdoFLA = new System.Windows.Forms.RadioButton();
            this.rdoSPA = new System.Windows.Forms.RadioButton();
            this.rdoMSAFLA = new System.Windows.Forms.RadioButton();
            this.rdoMSASPA = new System.Windows.Forms.RadioButton();
            this.chkBxOrientierung = new System.Windows.Forms.CheckBox();
            this.txtWindsog = new System.Windows.Forms.TextBox();
            this.txtWinddruck = new System.Windows.Forms.TextBox();
            this.lblWindsog = new System.Windows.Forms.Label();
            this.lblWinddruck = new System.Windows.Forms.Label();
            this.grpPositionen = new System.Windows.Forms.GroupBox();
            this.lblEur = new System.Windows.Forms.Label();
            this.txtBxPreis = new System.Windows.Forms.TextBox();
            this.lblUVP = new System.Windows.Forms.Label();
            this.btnPositionLoeschen = new System.Windows.Forms.Button();
            this.btnNeuePosition = new System.Windows.Forms.Button();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpAllgVorgaben = new System.Windows.Forms.GroupBox();
            this.txtDatum = new System.Windows.Forms.TextBox();
            this.txtBemerkung = new System.Windows.Forms.TextBox();
            this.txtStueckzahl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblStueckzahl = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.cmbOrthogonalMass = new System.Windows.Forms.ComboBox();
            this.btnStandard = new System.Windows.Forms.Button();
            this.chkbxOrthogonalFangen = new System.Windows.Forms.CheckBox();
            this.lblOrthogonalMass = new System.Windows.Forms.Label();
            this.lblDebug = new System.Windows.Forms.Label();
            this.chkBxDebug = new System.Windows.Forms.CheckBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsBtnNewProject = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOpenProject = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPrintBestellung = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPrintResult = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrintPreviewResult = new System.Windows.Forms.ToolStripButton();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.oeffnungenProcess = new System.Diagnostics.Process();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoords)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.grpBesteller.SuspendLayout();
            this.grpAufsteller.SuspendLayout();
            this.grpProjektdaten.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.grpNadelVorgaben.SuspendLayout();
            this.grpAnkervorgaben.SuspendLayout();
            this.grpPositionen.SuspendLayout();
            this.grpAllgVorgaben.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.tsMenuBemessung,
            this.toolStripMenuItem2,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1335, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMnNeu,
            this.tsMnOeffnen,
            this.toolStripSeparator3,
            this.tsMnSpeichern,
            this.tsMnSpeichernUnter,
            this.toolStripSeparator4,
            this.toolStripSeparator2,
            this.tsMnBeenden});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(57, 24);
            this.toolStripMenuItem1.Text = "Datei";
            // 
            // tsMnNeu
            // 
            this.tsMnNeu.Name = "tsMnNeu";
            this.tsMnNeu.Size = new System.Drawing.Size(238, 24);
            this.tsMnNeu.Text = "Neues Projekt";
            this.tsMnNeu.Click += new System.EventHandler(this.tsMnNeu_Click);
            // 
            // tsMnOeffnen
            // 
            this.tsMnOeffnen.Name = "tsMnOeffnen";
            this.tsMnOeffnen.Size = new System.Drawing.Size(238, 24);
            this.tsMnOeffnen.Text = "Projekt öffnen";
            this.tsMnOeffnen.Click += new System.EventHandler(this.tsMnOeffnen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(235, 6);
            // 
            // tsMnSpeichern
            // 
            this.tsMnSpeichern.Name = "tsMnSpeichern";
            this.tsMnSpeichern.Size = new System.Drawing.Size(238, 24);
            this.tsMnSpeichern.Text = "Projekt speichern";
            this.tsMnSpeichern.Click += new System.EventHandler(this.tsMnSpeichern_Click);
            // 
            // tsMnSpeichernUnter
            // 
            this.tsMnSpeichernUnter.Name = "tsMnSpeichernUnter";
            this.tsMnSpeichernUnter.Size = new System.Drawing.Size(238, 24);
            this.tsMnSpeichernUnter.Text = "Projekt speichern unter...";
            this.tsMnSpeichernUnter.Click += new System.EventHandler(this.tsMnSpeichernUnter_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(235, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(235, 6);
            // 
            // tsMnBeenden
            // 
            this.tsMnBeenden.Name = "tsMnBeenden";
            this.tsMnBeenden.Size = new System.Drawing.Size(238, 24);
            this.tsMnBeenden.Text = "Beenden";
            this.tsMnBeenden.Click += new System.EventHandler(this.tsMnBeenden_Click);
            // 
            // tsMenuBemessung
            // 
            this.tsMenuBemessung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMnDruckenBemessung,
            this.tsMnDruckvorschauBemessung,
            this.toolStripSeparator12,
            this.tsMnDruckenBestellung,
            this.tsMnDruckvorschauBestellung});
            this.tsMenuBemessung.Name = "tsMenuBemessung";
            this.tsMenuBemessung.Size = new System.Drawing.Size(96, 24);
            this.tsMenuBemessung.Text = "Bemessung";
            // 
            // tsMnDruckenBemessung
            // 
            this.tsMnDruckenBemessung.Name = "tsMnDruckenBemessung";
            this.tsMnDruckenBemessung.Size = new System.Drawing.Size(253, 24);
            this.tsMnDruckenBemessung.Text = "Drucken Bemessung";
            this.tsMnDruckenBemessung.Click += new System.EventHandler(this.druckenBemessungToolStripMenuItem_Click);
            // 
            // tsMnDruckvorschauBemessung
            // 
            this.tsMnDruckvorschauBemessung.Name = "tsMnDruckvorschauBemessung";
            this.tsMnDruckvorschauBemessung.Size = new System.Drawing.Size(253, 24);
            this.tsMnDruckvorschauBemessung.Text = "Druckvorschau Bemessung";
            this.tsMnDruckvorschauBemessung.Click += new System.EventHandler(this.druckvorschauBemessungToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(250, 6);
            // 
            // tsMnDruckenBestellung
            // 
            this.tsMnDruckenBestellung.Name = "tsMnDruckenBestellung";
            this.tsMnDruckenBestellung.Size = new System.Drawing.Size(253, 24);
            this.tsMnDruckenBestellung.Text = "Drucken Bestellung";
            this.tsMnDruckenBestellung.Click += new System.EventHandler(this.druckenBestellungToolStripMenuItem_Click);
            // 
            // tsMnDruckvorschauBestellung
            // 
            this.tsMnDruckvorschauBestellung.Name = "tsMnDruckvorschauBestellung";
            this.tsMnDruckvorschauBestellung.Size = new System.Drawing.Size(253, 24);
            this.tsMnDruckvorschauBestellung.Text = "Druckvorschau Bestellung";
            this.tsMnDruckvorschauBestellung.Click += new System.EventHandler(this.druckvorschauBestellungToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMnKopieren,
            this.tsMnAusschneiden,
            this.tsMnEinfuegen,
            this.toolStripSeparator5,
            this.optionenToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(93, 24);
            this.toolStripMenuItem2.Text = "Bearbeiten";
            // 
            // tsMnKopieren
            // 
            this.tsMnKopieren.Name = "tsMnKopieren";
            this.tsMnKopieren.Size = new System.Drawing.Size(226, 24);
            this.tsMnKopieren.Text = "Kopieren";
            this.tsMnKopieren.Click += new System.EventHandler(this.tsMnKopieren_Click);
            // 
            // tsMnAusschneiden
            // 
            this.tsMnAusschneiden.Name = "tsMnAusschneiden";
            this.tsMnAusschneiden.Size = new System.Drawing.Size(226, 24);
            this.tsMnAusschneiden.Text = "Ausschneiden";
            this.tsMnAusschneiden.Click += new System.EventHandler(this.tsMnAusschneiden_Click);
            // 
            // tsMnEinfuegen
            // 
            this.tsMnEinfuegen.Name = "tsMnEinfuegen";
            this.tsMnEinfuegen.Size = new System.Drawing.Size(226, 24);
            this.tsMnEinfuegen.Text = "Einfügen";
            this.tsMnEinfuegen.Click += new System.EventHandler(this.tsMnEinfuegen_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(223, 6);
            // 
            // optionenToolStripMenuItem
            // 
            this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
            this.optionenToolStripMenuItem.Size = new System.Drawing.Size(226, 24);
            this.optionenToolStripMenuItem.Text = "Standardeinstellungen";
            this.optionenToolStripMenuItem.Click += new System.EventHandler(this.optionenToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dokumentationToolStripMenuItem,
            this.lieferbedingungenToolStripMenuItem,
            this.toolStripSeparator13,
            this.tsMnAbout});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            // 
            // dokumentationToolStripMenuItem
            // 
            this.dokumentationToolStripMenuItem.Name = "dokumentationToolStripMenuItem";
            this.dokumentationToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
            this.dokumentationToolStripMenuItem.Text = "Dokumentation";
            this.dokumentationToolStripMenuItem.Click += new System.EventHandler(this.dokumentationToolStripMenuItem_Click);
            // 
            // lieferbedingungenToolStripMenuItem
            // 
            this.lieferbedingungenToolStripMenuItem.Name = "lieferbedingungenToolStripMenuItem";
            this.lieferbedingungenToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
            this.lieferbedingungenToolStripMenuItem.Text = "Verkaufs- und Lieferbedingungen";
            this.lieferbedingungenToolStripMenuItem.Click += new System.EventHandler(this.lieferbedingungenToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(295, 6);
            // 
            // tsMnAbout
            // 
            this.tsMnAbout.Name = "tsMnAbout";
            this.tsMnAbout.Size = new System.Drawing.Size(298, 24);
            this.tsMnAbout.Text = "Über dieses Programm";
            this.tsMnAbout.Click += new System.EventHandler(this.tsMnAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblMouseEnd});
            this.statusStrip1.Location = new System.Drawing.Point(0, 790);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1335, 25);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsLblMouseEnd
            // 
            this.tsLblMouseEnd.Name = "tsLblMouseEnd";
            this.tsLblMouseEnd.Size = new System.Drawing.Size(319, 20);
            this.tsLblMouseEnd.Text = "Kontureingabe beenden mit rechter Maustaste.";
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tbPgTrag);
            this.tabControl1.Controls.Add(this.tbPgOeffnungen);
            this.tabControl1.Controls.Add(this.tbPgVerstaerkungen);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(344, 64);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(975, 720);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.Tag = "Berechnung mit Bemessung durchführen";
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Deselected);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.toolStrip1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(967, 691);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Vorsatzschicht (VS)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnKontur,
            this.tsBtnNewRect,
            this.tsBtnPktVersch,
            this.tsBtnPktNeu,
            this.tsBtnPktDel,
            this.toolStripSeparator8,
            this.tsBtnCutoutDefine,
            this.tsBtnVerstDefine,
            this.toolStripSeparator7,
            this.tsBtnBildVerschieben,
            this.tsBtnBildEinzelnVerschieben,
            this.toolStripSeparator14,
            this.tsBtnAnkerVerschieben,
            this.tsBtnZusatznadel,
            this.tsBtnZusatznadelDel,
            this.toolStripSeparator9,
            this.tsLblAktiveSchicht,
            this.toolStripSeparator6,
            this.tsLblBeton,
            this.tsCmbBeton,
            this.toolStripSeparator10,
            this.tsLblSchichtdicke,
            this.tsCmbSchichtdicke});
            this.toolStrip1.Location = new System.Drawing.Point(4, 4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(959, 28);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnKontur
            // 
            this.tsBtnKontur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnKontur.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnKontur.Image")));
            this.tsBtnKontur.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnKontur.Name = "tsBtnKontur";
            this.tsBtnKontur.Size = new System.Drawing.Size(23, 25);
            this.tsBtnKontur.Text = "Kontur editieren";
            this.tsBtnKontur.ToolTipText = "Kontur\r\nNeues Polygon";
            this.tsBtnKontur.Click += new System.EventHandler(this.tsBtnKontur_Click);
            // 
            // tsBtnNewRect
            // 
            this.tsBtnNewRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNewRect.Image = global::Sandwichanker.Properties.Resources.tr_Rechteck_Kontur;
            this.tsBtnNewRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNewRect.Name = "tsBtnNewRect";
            this.tsBtnNewRect.Size = new System.Drawing.Size(23, 25);
            this.tsBtnNewRect.Text = "Neue Rechteck Kontur";
            this.tsBtnNewRect.ToolTipText = "Kontur\r\nNeues Rechteck";
            this.tsBtnNewRect.Click += new System.EventHandler(this.tsBtnNewRect_Click);
            // 
            // tsBtnPktVersch
            // 
            this.tsBtnPktVersch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPktVersch.Image = global::Sandwichanker.Properties.Resources.tr_Pkt_Versch;
            this.tsBtnPktVersch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPktVersch.Name = "tsBtnPktVersch";
            this.tsBtnPktVersch.Size = new System.Drawing.Size(23, 25);
            this.tsBtnPktVersch.Text = "Punkt verschieben";
            this.tsBtnPktVersch.Click += new System.EventHandler(this.tsBtnPktVersch_Click);
            // 
            // tsBtnPktNeu
            // 
            this.tsBtnPktNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPktNeu.Image = global::Sandwichanker.Properties.Resources.tr_Pkt_Neu;
            this.tsBtnPktNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPktNeu.Name = "tsBtnPktNeu";
            this.tsBtnPktNeu.Size = new System.Drawing.Size(23, 25);
            this.tsBtnPktNeu.Text = "Neuen Punkt einfügen";
            this.tsBtnPktNeu.Click += new System.EventHandler(this.tsBtnPktNeu_Click);
            // 
            // tsBtnPktDel
            // 
            this.tsBtnPktDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPktDel.Image = global::Sandwichanker.Properties.Resources.tr_Pkt_Del;
            this.tsBtnPktDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPktDel.Name = "tsBtnPktDel";
            this.tsBtnPktDel.Size = new System.Drawing.Size(23, 25);
            this.tsBtnPktDel.Text = "Punkt löschen";
            this.tsBtnPktDel.Click += new System.EventHandler(this.tsBtnPktDel_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 28);
            // 
            // tsBtnCutoutDefine
            // 
            this.tsBtnCutoutDefine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCutoutDefine.Image = global::Sandwichanker.Properties.Resources.tr_verstärkung_bearbeiten;
            this.tsBtnCutoutDefine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCutoutDefine.Name = "tsBtnCutoutDefine";
            this.tsBtnCutoutDefine.Size = new System.Drawing.Size(23, 25);
            this.tsBtnCutoutDefine.Text = "Öffnungen bearbeiten";
            this.tsBtnCutoutDefine.Click += new System.EventHandler(this.tsBtnCutoutDefine_Click);
            // 
            // tsBtnVerstDefine
            // 
            this.tsBtnVerstDefine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnVerstDefine.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnVerstDefine.Image")));
            this.tsBtnVerstDefine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnVerstDefine.Name = "tsBtnVerstDefine";
            this.tsBtnVerstDefine.Size = new System.Drawing.Size(23, 25);
            this.tsBtnVerstDefine.Text = "Verstärkung definieren";
            this.tsBtnVerstDefine.Click += new System.EventHandler(this.tsBtnVerstDefine_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 28);
            // 
            // tsBtnBildVerschieben
            // 
            this.tsBtnBildVerschieben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBildVerschieben.Image = global::Sandwichanker.Properties.Resources.hand;
            this.tsBtnBildVerschieben.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBildVerschieben.Name = "tsBtnBildVerschieben";
            this.tsBtnBildVerschieben.Size = new System.Drawing.Size(23, 25);
            this.tsBtnBildVerschieben.Text = "Beide Schalen verschieben";
            this.tsBtnBildVerschieben.Click += new System.EventHandler(this.tsBtnBildVerschieben_Click);
            // 
            // tsBtnBildEinzelnVerschieben
            // 
            this.tsBtnBildEinzelnVerschieben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBildEinzelnVerschieben.Image = global::Sandwichanker.Properties.Resources.hand_one;
            this.tsBtnBildEinzelnVerschieben.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBildEinzelnVerschieben.Name = "tsBtnBildEinzelnVerschieben";
            this.tsBtnBildEinzelnVerschieben.Size = new System.Drawing.Size(23, 25);
            this.tsBtnBildEinzelnVerschieben.Text = "Einzelne Schale verschieben";
            this.tsBtnBildEinzelnVerschieben.Click += new System.EventHandler(this.tsBtnBildEinzelnVerschieben_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 28);
            // 
            // tsBtnAnkerVerschieben
            // 
            this.tsBtnAnkerVerschieben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAnkerVerschieben.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAnkerVerschieben.Image")));
            this.tsBtnAnkerVerschieben.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAnkerVerschieben.Name = "tsBtnAnkerVerschieben";
            this.tsBtnAnkerVerschieben.Size = new System.Drawing.Size(23, 25);
            this.tsBtnAnkerVerschieben.Text = "Traganker verschieben";
            this.tsBtnAnkerVerschieben.Click += new System.EventHandler(this.tsBtnAnkerVerschieben_Click);
            // 
            // tsBtnZusatznadel
            // 
            this.tsBtnZusatznadel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZusatznadel.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZusatznadel.Image")));
            this.tsBtnZusatznadel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZusatznadel.Name = "tsBtnZusatznadel";
            this.tsBtnZusatznadel.Size = new System.Drawing.Size(23, 25);
            this.tsBtnZusatznadel.Text = "Zusätzliche Nadel einfügen";
            this.tsBtnZusatznadel.Click += new System.EventHandler(this.tsBtnZusatznadel_Click);
            // 
            // tsBtnZusatznadelDel
            // 
            this.tsBtnZusatznadelDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZusatznadelDel.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZusatznadelDel.Image")));
            this.tsBtnZusatznadelDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZusatznadelDel.Name = "tsBtnZusatznadelDel";
            this.tsBtnZusatznadelDel.Size = new System.Drawing.Size(23, 25);
            this.tsBtnZusatznadelDel.Text = "Zusatznadel löschen";
            this.tsBtnZusatznadelDel.Click += new System.EventHandler(this.tsBtnZusatznadelDel_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 28);
            // 
            // tsLblAktiveSchicht
            // 
            this.tsLblAktiveSchicht.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsLblAktiveSchicht.ForeColor = System.Drawing.Color.Blue;
            this.tsLblAktiveSchicht.Name = "tsLblAktiveSchicht";
            this.tsLblAktiveSchicht.Size = new System.Drawing.Size(206, 25);
            this.tsLblAktiveSchicht.Text = "Aktiv: Vorsatzschicht";
            this.tsLblAktiveSchicht.ToolTipText = "Zeigt die gegenwärtig aktive Schicht an";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 28);
            // 
            // tsLblBeton
            // 
            this.tsLblBeton.Name = "tsLblBeton";
            this.tsLblBeton.Size = new System.Drawing.Size(48, 25);
            this.tsLblBeton.Text = "Beton";
            //
            // tsCmbBeton
            //
            this.tsCmbBeton.Items.AddRange(new object[] {
            "C20/25",
            "C25/30",
            "C30/37",
            "C35/45",
            "C40/50",
            "C45/55",
            "C50/60"});
            this.tsCmbBeton.MaxLength = 6;
            this.tsCmbBeton.Name = "tsCmbBeton";
            this.tsCmbBeton.Size = new System.Drawing.Size(99, 28);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 28);
            // 
            // tsLblSchichtdicke
            // 
            this.tsLblSchichtdicke.Name = "tsLblSchichtdicke";
            this.tsLblSchichtdicke.Size = new System.Drawing.Size(125, 25);
            this.tsLblSchichtdicke.Text = "Schichtdicke [cm]";
            // 
            // tsCmbSchichtdicke
            // 
            this.tsCmbSchichtdicke.Items.AddRange(new object[] {
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.tsCmbSchichtdicke.MaxLength = 2;
            this.tsCmbSchichtdicke.Name = "tsCmbSchichtdicke";
            this.tsCmbSchichtdicke.Size = new System.Drawing.Size(75, 28);
            this.tsCmbSchichtdicke.TextChanged += new System.EventHandler(this.tsCmbSchichtdicke_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScrollMargin = new System.Drawing.Size(1000, 1000);
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblInput);
            this.panel1.Controls.Add(this.txtBxInputPanel);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.panel1.Location = new System.Drawing.Point(0, 43);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(964, 645);
            this.panel1.TabIndex = 0;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseHover += new System.EventHandler(this.panel1_MouseHover);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(703, 602);
            this.lblInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(141, 17);
            this.lblInput.TabIndex = 1;
            this.lblInput.Text = "Längeneingabe [cm]:";
            this.lblInput.Visible = false;
            // 
            // txtBxInputPanel
            // 
            this.txtBxInputPanel.Location = new System.Drawing.Point(853, 598);
            this.txtBxInputPanel.Margin = new System.Windows.Forms.Padding(4);
            this.txtBxInputPanel.Name = "txtBxInputPanel";
            this.txtBxInputPanel.Size = new System.Drawing.Size(105, 22);
            this.txtBxInputPanel.TabIndex = 0;
            this.txtBxInputPanel.Visible = false;
            this.txtBxInputPanel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBxInputPanel_KeyPress);
            // 
            // tbPgTrag
            // 
            this.tbPgTrag.BackColor = System.Drawing.SystemColors.Control;
            this.tbPgTrag.Location = new System.Drawing.Point(4, 25);
            this.tbPgTrag.Margin = new System.Windows.Forms.Padding(4);
            this.tbPgTrag.Name = "tbPgTrag";
            this.tbPgTrag.Padding = new System.Windows.Forms.Padding(4);
            this.tbPgTrag.Size = new System.Drawing.Size(967, 691);
            this.tbPgTrag.TabIndex = 1;
            this.tbPgTrag.Text = "Tragschicht (TS)";
            // 
            // tbPgOeffnungen
            // 
            this.tbPgOeffnungen.BackColor = System.Drawing.SystemColors.Control;
            this.tbPgOeffnungen.Location = new System.Drawing.Point(4, 25);
            this.tbPgOeffnungen.Margin = new System.Windows.Forms.Padding(4);
            this.tbPgOeffnungen.Name = "tbPgOeffnungen";
            this.tbPgOeffnungen.Padding = new System.Windows.Forms.Padding(4);
            this.tbPgOeffnungen.Size = new System.Drawing.Size(967, 691);
            this.tbPgOeffnungen.TabIndex = 2;
            this.tbPgOeffnungen.Text = "Öffnungen in VS+TS";
            // 
            // tbPgVerstaerkungen
            // 
            this.tbPgVerstaerkungen.BackColor = System.Drawing.SystemColors.Control;
            this.tbPgVerstaerkungen.Location = new System.Drawing.Point(4, 25);
            this.tbPgVerstaerkungen.Margin = new System.Windows.Forms.Padding(4);
            this.tbPgVerstaerkungen.Name = "tbPgVerstaerkungen";
            this.tbPgVerstaerkungen.Padding = new System.Windows.Forms.Padding(4);
            this.tbPgVerstaerkungen.Size = new System.Drawing.Size(967, 691);
            this.tbPgVerstaerkungen.TabIndex = 3;
            this.tbPgVerstaerkungen.Text = "VS mit Eckaufsatz";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(967, 691);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Berechnung";
            // 
            // dgvCoords
            // 
            this.dgvCoords.AllowUserToAddRows = false;
            this.dgvCoords.AllowUserToDeleteRows = false;
            this.dgvCoords.AllowUserToResizeColumns = false;
            this.dgvCoords.AllowUserToResizeRows = false;
            this.dgvCoords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvCoords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCoords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCoords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Linie,
            this.Lx,
            this.Ly,
            this.Länge,
            this.Winkel});
            this.dgvCoords.Location = new System.Drawing.Point(0, 700);
            this.dgvCoords.Margin = new System.Windows.Forms.Padding(4);
            this.dgvCoords.MultiSelect = false;
            this.dgvCoords.Name = "dgvCoords";
            this.dgvCoords.RowHeadersVisible = false;
            this.dgvCoords.RowTemplate.Height = 24;
            this.dgvCoords.Size = new System.Drawing.Size(331, 84);
            this.dgvCoords.TabIndex = 5;
            this.dgvCoords.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoords_CellEndEdit);
            this.dgvCoords.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoords_CellEnter);
            this.dgvCoords.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoords_CellLeave);
            this.dgvCoords.Leave += new System.EventHandler(this.dgvCoords_Leave);
            // 
            // Linie
            // 
            this.Linie.HeaderText = "Linie";
            this.Linie.MinimumWidth = 50;
            this.Linie.Name = "Linie";
            this.Linie.ReadOnly = true;
            // 
            // Lx
            // 
            this.Lx.HeaderText = "Lx";
            this.Lx.MinimumWidth = 30;
            this.Lx.Name = "Lx";
            // 
            // Ly
            // 
            this.Ly.HeaderText = "Ly";
            this.Ly.MinimumWidth = 30;
            this.Ly.Name = "Ly";
            // 
            // Länge
            // 
            this.Länge.HeaderText = "Länge";
            this.Länge.MinimumWidth = 50;
            this.Länge.Name = "Länge";
            this.Länge.ReadOnly = true;
            this.Länge.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Winkel
            // 
            this.Winkel.HeaderText = "Winkel";
            this.Winkel.MinimumWidth = 50;
            this.Winkel.Name = "Winkel";
            this.Winkel.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.BackColor = System.Drawing.Color.Transparent;
            this.tabPage5.Controls.Add(this.grpBesteller);
            this.tabPage5.Controls.Add(this.grpAufsteller);
            this.tabPage5.Controls.Add(this.grpProjektdaten);
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage5.Size = new System.Drawing.Size(328, 597);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Proj. Daten";
            // 
            // grpBesteller
            // 
            this.grpBesteller.Controls.Add(this.label1);
            this.grpBesteller.Controls.Add(this.txtBestellerAbwOrt);
            this.grpBesteller.Controls.Add(this.txtBestellerAbwStrasse);
            this.grpBesteller.Controls.Add(this.txtBestellerAbwEmpfaenger);
            this.grpBesteller.Controls.Add(this.txtBestellerFax);
            this.grpBesteller.Controls.Add(this.txtBestellerTelefon);
            this.grpBesteller.Controls.Add(this.txtBestellerOrt);
            this.grpBesteller.Controls.Add(this.lblBestellerAbwOrt);
            this.grpBesteller.Controls.Add(this.lblBestellerAbwStrasseBesteller);
            this.grpBesteller.Controls.Add(this.lblBestellerAbwEmpfaenger);
            this.grpBesteller.Controls.Add(this.lblBestellerFax);
            this.grpBesteller.Controls.Add(this.lblBestellerTelefon);
            this.grpBesteller.Controls.Add(this.lblBestellerOrt);
            this.grpBesteller.Controls.Add(this.lblBestellerStrasse);
            this.grpBesteller.Controls.Add(this.txtBestellerStrasse);
            this.grpBesteller.Controls.Add(this.txtBestellerAnsprechpartner);
            this.grpBesteller.Controls.Add(this.txtBestellerFirma);
            this.grpBesteller.Controls.Add(this.lblBestellerAnsprechpartner);
            this.grpBesteller.Controls.Add(this.lblBestellerFirma);
            this.grpBesteller.Location = new System.Drawing.Point(8, 351);
            this.grpBesteller.Margin = new System.Windows.Forms.Padding(4);
            this.grpBesteller.Name = "grpBesteller";
            this.grpBesteller.Padding = new System.Windows.Forms.Padding(4);
            this.grpBesteller.Size = new System.Drawing.Size(285, 348);
            this.grpBesteller.TabIndex = 26;
            this.grpBesteller.TabStop = false;
            this.grpBesteller.Text = "Besteller";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 229);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Optional abweichende Lieferadresse";
            // 
            // txtBestellerAbwOrt
            // 
            this.txtBestellerAbwOrt.Location = new System.Drawing.Point(123, 313);
            this.txtBestellerAbwOrt.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerAbwOrt.Name = "txtBestellerAbwOrt";
            this.txtBestellerAbwOrt.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerAbwOrt.TabIndex = 34;
            // 
            // txtBestellerAbwStrasse
            // 
            this.txtBestellerAbwStrasse.Location = new System.Drawing.Point(123, 281);
            this.txtBestellerAbwStrasse.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerAbwStrasse.Name = "txtBestellerAbwStrasse";
            this.txtBestellerAbwStrasse.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerAbwStrasse.TabIndex = 33;
            // 
            // txtBestellerAbwEmpfaenger
            // 
            this.txtBestellerAbwEmpfaenger.Location = new System.Drawing.Point(123, 249);
            this.txtBestellerAbwEmpfaenger.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerAbwEmpfaenger.Name = "txtBestellerAbwEmpfaenger";
            this.txtBestellerAbwEmpfaenger.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerAbwEmpfaenger.TabIndex = 32;
            // 
            // txtBestellerFax
            // 
            this.txtBestellerFax.Location = new System.Drawing.Point(123, 183);
            this.txtBestellerFax.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerFax.Name = "txtBestellerFax";
            this.txtBestellerFax.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerFax.TabIndex = 31;
            // 
            // txtBestellerTelefon
            // 
            this.txtBestellerTelefon.Location = new System.Drawing.Point(124, 151);
            this.txtBestellerTelefon.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerTelefon.Name = "txtBestellerTelefon";
            this.txtBestellerTelefon.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerTelefon.TabIndex = 30;
            // 
            // txtBestellerOrt
            // 
            this.txtBestellerOrt.Location = new System.Drawing.Point(124, 119);
            this.txtBestellerOrt.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerOrt.Name = "txtBestellerOrt";
            this.txtBestellerOrt.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerOrt.TabIndex = 29;
            // 
            // lblBestellerAbwOrt
            // 
            this.lblBestellerAbwOrt.AutoSize = true;
            this.lblBestellerAbwOrt.Location = new System.Drawing.Point(8, 316);
            this.lblBestellerAbwOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerAbwOrt.Name = "lblBestellerAbwOrt";
            this.lblBestellerAbwOrt.Size = new System.Drawing.Size(58, 17);
            this.lblBestellerAbwOrt.TabIndex = 27;
            this.lblBestellerAbwOrt.Text = "PLZ/Ort";
            // 
            // lblBestellerAbwStrasseBesteller
            // 
            this.lblBestellerAbwStrasseBesteller.AutoSize = true;
            this.lblBestellerAbwStrasseBesteller.Location = new System.Drawing.Point(8, 284);
            this.lblBestellerAbwStrasseBesteller.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerAbwStrasseBesteller.Name = "lblBestellerAbwStrasseBesteller";
            this.lblBestellerAbwStrasseBesteller.Size = new System.Drawing.Size(74, 17);
            this.lblBestellerAbwStrasseBesteller.TabIndex = 26;
            this.lblBestellerAbwStrasseBesteller.Text = "Straße/Nr.";
            // 
            // lblBestellerAbwEmpfaenger
            // 
            this.lblBestellerAbwEmpfaenger.AutoSize = true;
            this.lblBestellerAbwEmpfaenger.Location = new System.Drawing.Point(7, 252);
            this.lblBestellerAbwEmpfaenger.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerAbwEmpfaenger.Name = "lblBestellerAbwEmpfaenger";
            this.lblBestellerAbwEmpfaenger.Size = new System.Drawing.Size(77, 17);
            this.lblBestellerAbwEmpfaenger.TabIndex = 25;
            this.lblBestellerAbwEmpfaenger.Text = "Empfänger";
            // 
            // lblBestellerFax
            // 
            this.lblBestellerFax.AutoSize = true;
            this.lblBestellerFax.Location = new System.Drawing.Point(8, 187);
            this.lblBestellerFax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerFax.Name = "lblBestellerFax";
            this.lblBestellerFax.Size = new System.Drawing.Size(30, 17);
            this.lblBestellerFax.TabIndex = 24;
            this.lblBestellerFax.Text = "Fax";
            // 
            // lblBestellerTelefon
            // 
            this.lblBestellerTelefon.AutoSize = true;
            this.lblBestellerTelefon.Location = new System.Drawing.Point(8, 155);
            this.lblBestellerTelefon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerTelefon.Name = "lblBestellerTelefon";
            this.lblBestellerTelefon.Size = new System.Drawing.Size(56, 17);
            this.lblBestellerTelefon.TabIndex = 23;
            this.lblBestellerTelefon.Text = "Telefon";
            // 
            // lblBestellerOrt
            // 
            this.lblBestellerOrt.AutoSize = true;
            this.lblBestellerOrt.Location = new System.Drawing.Point(8, 123);
            this.lblBestellerOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerOrt.Name = "lblBestellerOrt";
            this.lblBestellerOrt.Size = new System.Drawing.Size(58, 17);
            this.lblBestellerOrt.TabIndex = 22;
            this.lblBestellerOrt.Text = "PLZ/Ort";
            // 
            // lblBestellerStrasse
            // 
            this.lblBestellerStrasse.AutoSize = true;
            this.lblBestellerStrasse.Location = new System.Drawing.Point(8, 91);
            this.lblBestellerStrasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerStrasse.Name = "lblBestellerStrasse";
            this.lblBestellerStrasse.Size = new System.Drawing.Size(74, 17);
            this.lblBestellerStrasse.TabIndex = 21;
            this.lblBestellerStrasse.Text = "Straße/Nr.";
            // 
            // txtBestellerStrasse
            // 
            this.txtBestellerStrasse.Location = new System.Drawing.Point(124, 87);
            this.txtBestellerStrasse.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerStrasse.Name = "txtBestellerStrasse";
            this.txtBestellerStrasse.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerStrasse.TabIndex = 20;
            // 
            // txtBestellerAnsprechpartner
            // 
            this.txtBestellerAnsprechpartner.Location = new System.Drawing.Point(124, 55);
            this.txtBestellerAnsprechpartner.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerAnsprechpartner.Name = "txtBestellerAnsprechpartner";
            this.txtBestellerAnsprechpartner.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerAnsprechpartner.TabIndex = 19;
            // 
            // txtBestellerFirma
            // 
            this.txtBestellerFirma.Location = new System.Drawing.Point(123, 23);
            this.txtBestellerFirma.Margin = new System.Windows.Forms.Padding(4);
            this.txtBestellerFirma.Name = "txtBestellerFirma";
            this.txtBestellerFirma.Size = new System.Drawing.Size(148, 22);
            this.txtBestellerFirma.TabIndex = 18;
            // 
            // lblBestellerAnsprechpartner
            // 
            this.lblBestellerAnsprechpartner.AutoSize = true;
            this.lblBestellerAnsprechpartner.Location = new System.Drawing.Point(8, 59);
            this.lblBestellerAnsprechpartner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerAnsprechpartner.Name = "lblBestellerAnsprechpartner";
            this.lblBestellerAnsprechpartner.Size = new System.Drawing.Size(114, 17);
            this.lblBestellerAnsprechpartner.TabIndex = 9;
            this.lblBestellerAnsprechpartner.Text = "Ansprechpartner";
            // 
            // lblBestellerFirma
            // 
            this.lblBestellerFirma.AutoSize = true;
            this.lblBestellerFirma.Location = new System.Drawing.Point(8, 27);
            this.lblBestellerFirma.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBestellerFirma.Name = "lblBestellerFirma";
            this.lblBestellerFirma.Size = new System.Drawing.Size(43, 17);
            this.lblBestellerFirma.TabIndex = 8;
            this.lblBestellerFirma.Text = "Firma";
            // 
            // grpAufsteller
            // 
            this.grpAufsteller.Controls.Add(this.txtAufstOrt);
            this.grpAufsteller.Controls.Add(this.txtAufstStrasse);
            this.grpAufsteller.Controls.Add(this.txtAufstSachbearbeiter);
            this.grpAufsteller.Controls.Add(this.txtAufstBuero);
            this.grpAufsteller.Controls.Add(this.lblAufstOrt);
            this.grpAufsteller.Controls.Add(this.lblAufstStrasse);
            this.grpAufsteller.Controls.Add(this.lblAufstSachbearbeiter);
            this.grpAufsteller.Controls.Add(this.lblAufstIngBuero);
            this.grpAufsteller.Location = new System.Drawing.Point(8, 176);
            this.grpAufsteller.Margin = new System.Windows.Forms.Padding(4);
            this.grpAufsteller.Name = "grpAufsteller";
            this.grpAufsteller.Padding = new System.Windows.Forms.Padding(4);
            this.grpAufsteller.Size = new System.Drawing.Size(285, 167);
            this.grpAufsteller.TabIndex = 25;
            this.grpAufsteller.TabStop = false;
            this.grpAufsteller.Text = "Aufsteller";
            // 
            // txtAufstOrt
            // 
            this.txtAufstOrt.Location = new System.Drawing.Point(123, 119);
            this.txtAufstOrt.Margin = new System.Windows.Forms.Padding(4);
            this.txtAufstOrt.Name = "txtAufstOrt";
            this.txtAufstOrt.Size = new System.Drawing.Size(148, 22);
            this.txtAufstOrt.TabIndex = 17;
            // 
            // txtAufstStrasse
            // 
            this.txtAufstStrasse.Location = new System.Drawing.Point(123, 87);
            this.txtAufstStrasse.Margin = new System.Windows.Forms.Padding(4);
            this.txtAufstStrasse.Name = "txtAufstStrasse";
            this.txtAufstStrasse.Size = new System.Drawing.Size(148, 22);
            this.txtAufstStrasse.TabIndex = 16;
            // 
            // txtAufstSachbearbeiter
            // 
            this.txtAufstSachbearbeiter.Location = new System.Drawing.Point(123, 55);
            this.txtAufstSachbearbeiter.Margin = new System.Windows.Forms.Padding(4);
            this.txtAufstSachbearbeiter.Name = "txtAufstSachbearbeiter";
            this.txtAufstSachbearbeiter.Size = new System.Drawing.Size(148, 22);
            this.txtAufstSachbearbeiter.TabIndex = 15;
            // 
            // txtAufstBuero
            // 
            this.txtAufstBuero.Location = new System.Drawing.Point(123, 23);
            this.txtAufstBuero.Margin = new System.Windows.Forms.Padding(4);
            this.txtAufstBuero.Name = "txtAufstBuero";
            this.txtAufstBuero.Size = new System.Drawing.Size(148, 22);
            this.txtAufstBuero.TabIndex = 14;
            // 
            // lblAufstOrt
            // 
            this.lblAufstOrt.AutoSize = true;
            this.lblAufstOrt.Location = new System.Drawing.Point(8, 123);
            this.lblAufstOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAufstOrt.Name = "lblAufstOrt";
            this.lblAufstOrt.Size = new System.Drawing.Size(58, 17);
            this.lblAufstOrt.TabIndex = 7;
            this.lblAufstOrt.Text = "PLZ/Ort";
            // 
            // lblAufstStrasse
            // 
            this.lblAufstStrasse.AutoSize = true;
            this.lblAufstStrasse.Location = new System.Drawing.Point(8, 91);
            this.lblAufstStrasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAufstStrasse.Name = "lblAufstStrasse";
            this.lblAufstStrasse.Size = new System.Drawing.Size(74, 17);
            this.lblAufstStrasse.TabIndex = 6;
            this.lblAufstStrasse.Text = "Straße/Nr.";
            // 
            // lblAufstSachbearbeiter
            // 
            this.lblAufstSachbearbeiter.AutoSize = true;
            this.lblAufstSachbearbeiter.Location = new System.Drawing.Point(7, 59);
            this.lblAufstSachbearbeiter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAufstSachbearbeiter.Name = "lblAufstSachbearbeiter";
            this.lblAufstSachbearbeiter.Size = new System.Drawing.Size(105, 17);
            this.lblAufstSachbearbeiter.TabIndex = 5;
            this.lblAufstSachbearbeiter.Text = "Sachbearbeiter";
            // 
            // lblAufstIngBuero
            // 
            this.lblAufstIngBuero.AutoSize = true;
            this.lblAufstIngBuero.Location = new System.Drawing.Point(7, 27);
            this.lblAufstIngBuero.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAufstIngBuero.Name = "lblAufstIngBuero";
            this.lblAufstIngBuero.Size = new System.Drawing.Size(65, 17);
            this.lblAufstIngBuero.TabIndex = 4;
            this.lblAufstIngBuero.Text = "Ing. Büro";
            // 
            // grpProjektdaten
            // 
            this.grpProjektdaten.Controls.Add(this.txtDatenDruckdatum);
            this.grpProjektdaten.Controls.Add(this.txtDatenBemerkung);
            this.grpProjektdaten.Controls.Add(this.txtDatenBezeichnung);
            this.grpProjektdaten.Controls.Add(this.txtDatenNummer);
            this.grpProjektdaten.Controls.Add(this.lblDatenDatum);
            this.grpProjektdaten.Controls.Add(this.lblDatenBemerkung);
            this.grpProjektdaten.Controls.Add(this.lblDatenBezeichnung);
            this.grpProjektdaten.Controls.Add(this.lblDatenNummer);
            this.grpProjektdaten.Location = new System.Drawing.Point(8, 11);
            this.grpProjektdaten.Margin = new System.Windows.Forms.Padding(4);
            this.grpProjektdaten.Name = "grpProjektdaten";
            this.grpProjektdaten.Padding = new System.Windows.Forms.Padding(4);
            this.grpProjektdaten.Size = new System.Drawing.Size(285, 158);
            this.grpProjektdaten.TabIndex = 24;
            this.grpProjektdaten.TabStop = false;
            this.grpProjektdaten.Text = "Projektdaten";
            // 
            // txtDatenDruckdatum
            // 
            this.txtDatenDruckdatum.Location = new System.Drawing.Point(123, 118);
            this.txtDatenDruckdatum.Margin = new System.Windows.Forms.Padding(4);
            this.txtDatenDruckdatum.Name = "txtDatenDruckdatum";
            this.txtDatenDruckdatum.Size = new System.Drawing.Size(148, 22);
            this.txtDatenDruckdatum.TabIndex = 13;
            // 
            // txtDatenBemerkung
            // 
            this.txtDatenBemerkung.Location = new System.Drawing.Point(123, 86);
            this.txtDatenBemerkung.Margin = new System.Windows.Forms.Padding(4);
            this.txtDatenBemerkung.Name = "txtDatenBemerkung";
            this.txtDatenBemerkung.Size = new System.Drawing.Size(148, 22);
            this.txtDatenBemerkung.TabIndex = 12;
            // 
            // txtDatenBezeichnung
            // 
            this.txtDatenBezeichnung.Location = new System.Drawing.Point(123, 54);
            this.txtDatenBezeichnung.Margin = new System.Windows.Forms.Padding(4);
            this.txtDatenBezeichnung.Name = "txtDatenBezeichnung";
            this.txtDatenBezeichnung.Size = new System.Drawing.Size(148, 22);
            this.txtDatenBezeichnung.TabIndex = 11;
            // 
            // txtDatenNummer
            // 
            this.txtDatenNummer.Location = new System.Drawing.Point(124, 22);
            this.txtDatenNummer.Margin = new System.Windows.Forms.Padding(4);
            this.txtDatenNummer.Name = "txtDatenNummer";
            this.txtDatenNummer.Size = new System.Drawing.Size(148, 22);
            this.txtDatenNummer.TabIndex = 10;
            // 
            // lblDatenDatum
            // 
            this.lblDatenDatum.AutoSize = true;
            this.lblDatenDatum.Location = new System.Drawing.Point(8, 122);
            this.lblDatenDatum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatenDatum.Name = "lblDatenDatum";
            this.lblDatenDatum.Size = new System.Drawing.Size(49, 17);
            this.lblDatenDatum.TabIndex = 3;
            this.lblDatenDatum.Text = "Datum";
            // 
            // lblDatenBemerkung
            // 
            this.lblDatenBemerkung.AutoSize = true;
            this.lblDatenBemerkung.Location = new System.Drawing.Point(8, 90);
            this.lblDatenBemerkung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatenBemerkung.Name = "lblDatenBemerkung";
            this.lblDatenBemerkung.Size = new System.Drawing.Size(80, 17);
            this.lblDatenBemerkung.TabIndex = 2;
            this.lblDatenBemerkung.Text = "Bemerkung";
            // 
            // lblDatenBezeichnung
            // 
            this.lblDatenBezeichnung.AutoSize = true;
            this.lblDatenBezeichnung.Location = new System.Drawing.Point(8, 58);
            this.lblDatenBezeichnung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatenBezeichnung.Name = "lblDatenBezeichnung";
            this.lblDatenBezeichnung.Size = new System.Drawing.Size(90, 17);
            this.lblDatenBezeichnung.TabIndex = 1;
            this.lblDatenBezeichnung.Text = "Bezeichnung";
            // 
            // lblDatenNummer
            // 
            this.lblDatenNummer.AutoSize = true;
            this.lblDatenNummer.Location = new System.Drawing.Point(8, 26);
            this.lblDatenNummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatenNummer.Name = "lblDatenNummer";
            this.lblDatenNummer.Size = new System.Drawing.Size(61, 17);
            this.lblDatenNummer.TabIndex = 0;
            this.lblDatenNummer.Text = "Nummer";
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(0, 64);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(336, 629);
            this.tabControl2.TabIndex = 4;
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.BackColor = System.Drawing.Color.Transparent;
            this.tabPage7.Controls.Add(this.grpNadelVorgaben);
            this.tabPage7.Controls.Add(this.lblDaemmschichtdicke);
            this.tabPage7.Controls.Add(this.cmbDaemmschichtDicke);
            this.tabPage7.Controls.Add(this.grpAnkervorgaben);
            this.tabPage7.Controls.Add(this.grpPositionen);
            this.tabPage7.Controls.Add(this.grpAllgVorgaben);
            this.tabPage7.Location = new System.Drawing.Point(4, 28);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage7.Size = new System.Drawing.Size(328, 597);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Positionen";
            // 
            // grpNadelVorgaben
            // 
            this.grpNadelVorgaben.Controls.Add(this.chkBxNadelD3);
            this.grpNadelVorgaben.Controls.Add(this.rdoAnstecknadel);
            this.grpNadelVorgaben.Controls.Add(this.rdoVerbundnadel);
            this.grpNadelVorgaben.Controls.Add(this.rdoVerbundbuegel);
            this.grpNadelVorgaben.Controls.Add(this.cmbNadelraster);
            this.grpNadelVorgaben.Controls.Add(this.lblNadelraster);
            this.grpNadelVorgaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpNadelVorgaben.Location = new System.Drawing.Point(8, 729);
            this.grpNadelVorgaben.Margin = new System.Windows.Forms.Padding(4);
            this.grpNadelVorgaben.Name = "grpNadelVorgaben";
            this.grpNadelVorgaben.Padding = new System.Windows.Forms.Padding(4);
            this.grpNadelVorgaben.Size = new System.Drawing.Size(285, 176);
            this.grpNadelVorgaben.TabIndex = 34;
            this.grpNadelVorgaben.TabStop = false;
            this.grpNadelVorgaben.Text = "Nadelvorgaben";
            // 
            // chkBxNadelD3
            // 
            this.chkBxNadelD3.AutoSize = true;
            this.chkBxNadelD3.Checked = true;
            this.chkBxNadelD3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxNadelD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxNadelD3.Location = new System.Drawing.Point(40, 137);
            this.chkBxNadelD3.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxNadelD3.Name = "chkBxNadelD3";
            this.chkBxNadelD3.Size = new System.Drawing.Size(223, 21);
            this.chkBxNadelD3.TabIndex = 32;
            this.chkBxNadelD3.Text = "Nadel Ø3 mm nicht verwenden";
            this.chkBxNadelD3.UseVisualStyleBackColor = true;
            this.chkBxNadelD3.CheckedChanged += new System.EventHandler(this.chkBxNadelD3_CheckedChanged);
            // 
            // rdoAnstecknadel
            // 
            this.rdoAnstecknadel.AutoSize = true;
            this.rdoAnstecknadel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoAnstecknadel.Location = new System.Drawing.Point(12, 108);
            this.rdoAnstecknadel.Margin = new System.Windows.Forms.Padding(4);
            this.rdoAnstecknadel.Name = "rdoAnstecknadel";
            this.rdoAnstecknadel.Size = new System.Drawing.Size(114, 21);
            this.rdoAnstecknadel.TabIndex = 31;
            this.rdoAnstecknadel.TabStop = true;
            this.rdoAnstecknadel.Text = "Anstecknadel";
            this.rdoAnstecknadel.UseVisualStyleBackColor = true;
            this.rdoAnstecknadel.CheckedChanged += new System.EventHandler(this.rdoAnstecknadel_CheckedChanged);
            // 
            // rdoVerbundnadel
            // 
            this.rdoVerbundnadel.AutoSize = true;
            this.rdoVerbundnadel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoVerbundnadel.Location = new System.Drawing.Point(12, 52);
            this.rdoVerbundnadel.Margin = new System.Windows.Forms.Padding(4);
            this.rdoVerbundnadel.Name = "rdoVerbundnadel";
            this.rdoVerbundnadel.Size = new System.Drawing.Size(118, 21);
            this.rdoVerbundnadel.TabIndex = 29;
            this.rdoVerbundnadel.TabStop = true;
            this.rdoVerbundnadel.Text = "Verbundnadel";
            this.rdoVerbundnadel.UseVisualStyleBackColor = true;
            this.rdoVerbundnadel.CheckedChanged += new System.EventHandler(this.rdoVerbundnadel_CheckedChanged);
            // 
            // rdoVerbundbuegel
            // 
            this.rdoVerbundbuegel.AutoSize = true;
            this.rdoVerbundbuegel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoVerbundbuegel.Location = new System.Drawing.Point(12, 80);
            this.rdoVerbundbuegel.Margin = new System.Windows.Forms.Padding(4);
            this.rdoVerbundbuegel.Name = "rdoVerbundbuegel";
            this.rdoVerbundbuegel.Size = new System.Drawing.Size(118, 21);
            this.rdoVerbundbuegel.TabIndex = 30;
            this.rdoVerbundbuegel.TabStop = true;
            this.rdoVerbundbuegel.Text = "Verbundbügel";
            this.rdoVerbundbuegel.UseVisualStyleBackColor = true;
            this.rdoVerbundbuegel.CheckedChanged += new System.EventHandler(this.rdoVerbundbuegel_CheckedChanged);
            // 
            // cmbNadelraster
            // 
            this.cmbNadelraster.Enabled = false;
            this.cmbNadelraster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNadelraster.FormattingEnabled = true;
            this.cmbNadelraster.Items.AddRange(new object[] {
            "105",
            "90",
            "75",
            "60"});
            this.cmbNadelraster.Location = new System.Drawing.Point(191, 21);
            this.cmbNadelraster.Margin = new System.Windows.Forms.Padding(4);
            this.cmbNadelraster.Name = "cmbNadelraster";
            this.cmbNadelraster.Size = new System.Drawing.Size(80, 25);
            this.cmbNadelraster.TabIndex = 16;
            this.cmbNadelraster.Text = "90";
            this.cmbNadelraster.Visible = false;
            this.cmbNadelraster.TextChanged += new System.EventHandler(this.cmbNadelraster_TextChanged);
            this.cmbNadelraster.SelectedIndexChanged += new System.EventHandler(this.cmbNadelraster_SelectedIndexChanged);
            // 
            // lblNadelraster
            // 
            this.lblNadelraster.AutoSize = true;
            this.lblNadelraster.Enabled = false;
            this.lblNadelraster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNadelraster.Location = new System.Drawing.Point(8, 25);
            this.lblNadelraster.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNadelraster.Name = "lblNadelraster";
            this.lblNadelraster.Size = new System.Drawing.Size(165, 17);
            this.lblNadelraster.TabIndex = 17;
            this.lblNadelraster.Text = "Bevorzugtes Nadelraster";
            this.lblNadelraster.Visible = false;
            // 
            // lblDaemmschichtdicke
            // 
            this.lblDaemmschichtdicke.AutoSize = true;
            this.lblDaemmschichtdicke.Location = new System.Drawing.Point(16, 289);
            this.lblDaemmschichtdicke.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDaemmschichtdicke.Name = "lblDaemmschichtdicke";
            this.lblDaemmschichtdicke.Size = new System.Drawing.Size(155, 17);
            this.lblDaemmschichtdicke.TabIndex = 33;
            this.lblDaemmschichtdicke.Text = "Dämmschichtdicke [cm]";
            // 
            // cmbDaemmschichtDicke
            // 
            this.cmbDaemmschichtDicke.FormattingEnabled = true;
            this.cmbDaemmschichtDicke.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25"});
            this.cmbDaemmschichtDicke.Location = new System.Drawing.Point(231, 286);
            this.cmbDaemmschichtDicke.Margin = new System.Windows.Forms.Padding(4);
            this.cmbDaemmschichtDicke.Name = "cmbDaemmschichtDicke";
            this.cmbDaemmschichtDicke.Size = new System.Drawing.Size(48, 24);
            this.cmbDaemmschichtDicke.TabIndex = 32;
            this.cmbDaemmschichtDicke.TextChanged += new System.EventHandler(this.cmbDaemmschichtDicke_TextChanged);
            this.cmbDaemmschichtDicke.SelectedIndexChanged += new System.EventHandler(this.cmbDaemmschichtDicke_SelectedIndexChanged);
            // 
            // grpAnkervorgaben
            // 
            this.grpAnkervorgaben.Controls.Add(this.chkBxErgänzungsnachweis);
            this.grpAnkervorgaben.Controls.Add(this.chkBxFertigungslage);
            this.grpAnkervorgaben.Controls.Add(this.chkBxFLABreite3);
            this.grpAnkervorgaben.Controls.Add(this.chkBxFLABreite2);
            this.grpAnkervorgaben.Controls.Add(this.chkBxFLABreite15);
            this.grpAnkervorgaben.Controls.Add(this.rdoFLA);
            this.grpAnkervorgaben.Controls.Add(this.rdoSPA);
            this.grpAnkervorgaben.Controls.Add(this.rdoMSAFLA);
            this.grpAnkervorgaben.Controls.Add(this.rdoMSASPA);
            this.grpAnkervorgaben.Controls.Add(this.chkBxOrientierung);
            this.grpAnkervorgaben.Controls.Add(this.txtWindsog);
            this.grpAnkervorgaben.Controls.Add(this.txtWinddruck);
            this.grpAnkervorgaben.Controls.Add(this.lblWindsog);
            this.grpAnkervorgaben.Controls.Add(this.lblWinddruck);
            this.grpAnkervorgaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAnkervorgaben.Location = new System.Drawing.Point(8, 321);
            this.grpAnkervorgaben.Margin = new System.Windows.Forms.Padding(4);
            this.grpAnkervorgaben.Name = "grpAnkervorgaben";
            this.grpAnkervorgaben.Padding = new System.Windows.Forms.Padding(4);
            this.grpAnkervorgaben.Size = new System.Drawing.Size(285, 400);
            this.grpAnkervorgaben.TabIndex = 31;
            this.grpAnkervorgaben.TabStop = false;
            this.grpAnkervorgaben.Text = "Ankervorgaben";
            // 
            // chkBxErgänzungsnachweis
            // 
            this.chkBxErgänzungsnachweis.AutoSize = true;
            this.chkBxErgänzungsnachweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxErgänzungsnachweis.Location = new System.Drawing.Point(12, 153);
            this.chkBxErgänzungsnachweis.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxErgänzungsnachweis.Name = "chkBxErgänzungsnachweis";
            this.chkBxErgänzungsnachweis.Size = new System.Drawing.Size(267, 21);
            this.chkBxErgänzungsnachweis.TabIndex = 33;
            this.chkBxErgänzungsnachweis.Text = "Ergänzungsnachweis berücksichtigen";
            this.chkBxErgänzungsnachweis.UseVisualStyleBackColor = true;
            this.chkBxErgänzungsnachweis.CheckedChanged += new System.EventHandler(this.chkBxErgänzungsnachweis_CheckedChanged);
            // 
            // chkBxFertigungslage
            // 
            this.chkBxFertigungslage.AutoSize = true;
            this.chkBxFertigungslage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxFertigungslage.Location = new System.Drawing.Point(12, 124);
            this.chkBxFertigungslage.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxFertigungslage.Name = "chkBxFertigungslage";
            this.chkBxFertigungslage.Size = new System.Drawing.Size(247, 21);
            this.chkBxFertigungslage.TabIndex = 32;
            this.chkBxFertigungslage.Tag = "Abheben liegend, inklusive Schalungshaftung";
            this.chkBxFertigungslage.Text = "Schalungshaftung berücksichtigen";
            this.chkBxFertigungslage.UseVisualStyleBackColor = true;
            this.chkBxFertigungslage.CheckedChanged += new System.EventHandler(this.chkBxFertigungslage_CheckedChanged);
            // 
            // chkBxFLABreite3
            // 
            this.chkBxFLABreite3.AutoSize = true;
            this.chkBxFLABreite3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxFLABreite3.Location = new System.Drawing.Point(40, 363);
            this.chkBxFLABreite3.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxFLABreite3.Name = "chkBxFLABreite3";
            this.chkBxFLABreite3.Size = new System.Drawing.Size(105, 21);
            this.chkBxFLABreite3.TabIndex = 31;
            this.chkBxFLABreite3.Text = "Breite 3 mm";
            this.chkBxFLABreite3.UseVisualStyleBackColor = true;
            this.chkBxFLABreite3.CheckedChanged += new System.EventHandler(this.chkBxFLABreite3_CheckedChanged);
            // 
            // chkBxFLABreite2
            // 
            this.chkBxFLABreite2.AutoSize = true;
            this.chkBxFLABreite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxFLABreite2.Location = new System.Drawing.Point(40, 335);
            this.chkBxFLABreite2.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxFLABreite2.Name = "chkBxFLABreite2";
            this.chkBxFLABreite2.Size = new System.Drawing.Size(105, 21);
            this.chkBxFLABreite2.TabIndex = 30;
            this.chkBxFLABreite2.Text = "Breite 2 mm";
            this.chkBxFLABreite2.UseVisualStyleBackColor = true;
            this.chkBxFLABreite2.CheckedChanged += new System.EventHandler(this.chkBxFLABreite2_CheckedChanged);
            // 
            // chkBxFLABreite15
            // 
            this.chkBxFLABreite15.AutoSize = true;
            this.chkBxFLABreite15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxFLABreite15.Location = new System.Drawing.Point(40, 306);
            this.chkBxFLABreite15.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxFLABreite15.Name = "chkBxFLABreite15";
            this.chkBxFLABreite15.Size = new System.Drawing.Size(117, 21);
            this.chkBxFLABreite15.TabIndex = 29;
            this.chkBxFLABreite15.Text = "Breite 1,5 mm";
            this.chkBxFLABreite15.UseVisualStyleBackColor = true;
            this.chkBxFLABreite15.CheckedChanged += new System.EventHandler(this.chkBxFLABreite15_CheckedChanged);
            // 
            // rdoFLA
            // 
            this.rdoFLA.AutoSize = true;
            this.rdoFLA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFLA.Location = new System.Drawing.Point(12, 278);
            this.rdoFLA.Margin = new System.Windows.Forms.Padding(4);
            this.rdoFLA.Name = "rdoFLA";
            this.rdoFLA.Size = new System.Drawing.Size(99, 21);
            this.rdoFLA.TabIndex = 28;
            this.rdoFLA.TabStop = true;
            this.rdoFLA.Text = "Flachanker";
            this.rdoFLA.UseVisualStyleBackColor = true;
            this.rdoFLA.CheckedChanged += new System.EventHandler(this.rdoFLA_CheckedChanged);
            // 
            // rdoSPA
            // 
            this.rdoSPA.AutoSize = true;
            this.rdoSPA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSPA.Location = new System.Drawing.Point(12, 250);
            this.rdoSPA.Margin = new System.Windows.Forms.Padding(4);
            this.rdoSPA.Name = "rdoSPA";
            this.rdoSPA.Size = new System.Drawing.Size(119, 21);
            this.rdoSPA.TabIndex = 27;
            this.rdoSPA.TabStop = true;
            this.rdoSPA.Text = "Stabtraganker";
            this.rdoSPA.UseVisualStyleBackColor = true;
            this.rdoSPA.CheckedChanged += new System.EventHandler(this.rdoSPA_CheckedChanged);
            // 
            // rdoMSAFLA
            // 
            this.rdoMSAFLA.AutoSize = true;
            this.rdoMSAFLA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoMSAFLA.Location = new System.Drawing.Point(12, 222);
            this.rdoMSAFLA.Margin = new System.Windows.Forms.Padding(4);
            this.rdoMSAFLA.Name = "rdoMSAFLA";
            this.rdoMSAFLA.Size = new System.Drawing.Size(242, 21);
            this.rdoMSAFLA.TabIndex = 26;
            this.rdoMSAFLA.TabStop = true;
            this.rdoMSAFLA.Text = "Manschettenanker mit Flachanker";
            this.rdoMSAFLA.UseVisualStyleBackColor = true;
            this.rdoMSAFLA.CheckedChanged += new System.EventHandler(this.rdoMSAFLA_CheckedChanged);
            // 
            // rdoMSASPA
            // 
            this.rdoMSASPA.AutoSize = true;
            this.rdoMSASPA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoMSASPA.Location = new System.Drawing.Point(12, 193);
            this.rdoMSASPA.Margin = new System.Windows.Forms.Padding(4);
            this.rdoMSASPA.Name = "rdoMSASPA";
            this.rdoMSASPA.Size = new System.Drawing.Size(262, 21);
            this.rdoMSASPA.TabIndex = 25;
            this.rdoMSASPA.TabStop = true;
            this.rdoMSASPA.Text = "Manschettenanker mit Stabtraganker";
            this.rdoMSASPA.UseVisualStyleBackColor = true;
            this.rdoMSASPA.CheckedChanged += new System.EventHandler(this.rdoMSASPA_CheckedChanged);
            // 
            // chkBxOrientierung
            // 
            this.chkBxOrientierung.AutoSize = true;
            this.chkBxOrientierung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxOrientierung.Location = new System.Drawing.Point(12, 96);
            this.chkBxOrientierung.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxOrientierung.Name = "chkBxOrientierung";
            this.chkBxOrientierung.Size = new System.Drawing.Size(194, 21);
            this.chkBxOrientierung.TabIndex = 18;
            this.chkBxOrientierung.Text = "Transport um 90° gedreht";
            this.chkBxOrientierung.UseVisualStyleBackColor = true;
            this.chkBxOrientierung.CheckedChanged += new System.EventHandler(this.chkBxOrientierung_CheckedChanged);
            // 
            // txtWindsog
            // 
            this.txtWindsog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWindsog.Location = new System.Drawing.Point(225, 65);
            this.txtWindsog.Margin = new System.Windows.Forms.Padding(4);
            this.txtWindsog.Name = "txtWindsog";
            this.txtWindsog.Size = new System.Drawing.Size(45, 23);
            this.txtWindsog.TabIndex = 12;
            this.txtWindsog.Text = "-2,7";
            this.txtWindsog.TextChanged += new System.EventHandler(this.txtWindsog_TextChanged);
            // 
            // txtWinddruck
            // 
            this.txtWinddruck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWinddruck.Location = new System.Drawing.Point(225, 33);
            this.txtWinddruck.Margin = new System.Windows.Forms.Padding(4);
            this.txtWinddruck.Name = "txtWinddruck";
            this.txtWinddruck.Size = new System.Drawing.Size(45, 23);
            this.txtWinddruck.TabIndex = 11;
            this.txtWinddruck.Text = "1,57";
            this.txtWinddruck.TextChanged += new System.EventHandler(this.txtWinddruck_TextChanged);
            // 
            // lblWindsog
            // 
            this.lblWindsog.AutoSize = true;
            this.lblWindsog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindsog.Location = new System.Drawing.Point(8, 69);
            this.lblWindsog.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWindsog.Name = "lblWindsog";
            this.lblWindsog.Size = new System.Drawing.Size(146, 17);
            this.lblWindsog.TabIndex = 2;
            this.lblWindsog.Text = "Windsog S,Ed [kN/m²]";
            // 
            // lblWinddruck
            // 
            this.lblWinddruck.AutoSize = true;
            this.lblWinddruck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWinddruck.Location = new System.Drawing.Point(8, 38);
            this.lblWinddruck.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWinddruck.Name = "lblWinddruck";
            this.lblWinddruck.Size = new System.Drawing.Size(159, 17);
            this.lblWinddruck.TabIndex = 1;
            this.lblWinddruck.Text = "Winddruck D,Ed [kN/m²]";
            // 
            // grpPositionen
            // 
            this.grpPositionen.AccessibleName = "Positionen";
            this.grpPositionen.Controls.Add(this.lblEur);
            this.grpPositionen.Controls.Add(this.txtBxPreis);
            this.grpPositionen.Controls.Add(this.lblUVP);
            this.grpPositionen.Controls.Add(this.btnPositionLoeschen);
            this.grpPositionen.Controls.Add(this.btnNeuePosition);
            this.grpPositionen.Controls.Add(this.cmbPosition);
            this.grpPositionen.Controls.Add(this.label4);
            this.grpPositionen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPositionen.Location = new System.Drawing.Point(8, 6);
            this.grpPositionen.Margin = new System.Windows.Forms.Padding(4);
            this.grpPositionen.Name = "grpPositionen";
            this.grpPositionen.Padding = new System.Windows.Forms.Padding(4);
            this.grpPositionen.Size = new System.Drawing.Size(285, 138);
            this.grpPositionen.TabIndex = 28;
            this.grpPositionen.TabStop = false;
            this.grpPositionen.Text = "Positionsverwaltung";
            // 
            // lblEur
            // 
            this.lblEur.AutoSize = true;
            this.lblEur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEur.Location = new System.Drawing.Point(237, 101);
            this.lblEur.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEur.Name = "lblEur";
            this.lblEur.Size = new System.Drawing.Size(37, 17);
            this.lblEur.TabIndex = 24;
            this.lblEur.Text = "EUR";
            // 
            // txtBxPreis
            // 
            this.txtBxPreis.Enabled = false;
            this.txtBxPreis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxPreis.Location = new System.Drawing.Point(164, 97);
            this.txtBxPreis.Margin = new System.Windows.Forms.Padding(4);
            this.txtBxPreis.Name = "txtBxPreis";
            this.txtBxPreis.Size = new System.Drawing.Size(64, 23);
            this.txtBxPreis.TabIndex = 23;
            this.txtBxPreis.Tag = "Unverbindlicher Richtpreis der eingebauten Anker + Nadeln in Euro ohne Mehrwertste" +
    "uer";
            this.txtBxPreis.Text = "0";
            this.txtBxPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUVP
            // 
            this.lblUVP.AutoSize = true;
            this.lblUVP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUVP.Location = new System.Drawing.Point(8, 101);
            this.lblUVP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUVP.Name = "lblUVP";
            this.lblUVP.Size = new System.Drawing.Size(153, 17);
            this.lblUVP.TabIndex = 22;
            this.lblUVP.Tag = "Unverbindlicher Richtpreis der eingebauten Anker + Nadeln";
            this.lblUVP.Text = "Richtpreis (zzgl. Mwst.)";
            // 
            // btnPositionLoeschen
            // 
            this.btnPositionLoeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPositionLoeschen.Location = new System.Drawing.Point(15, 57);
            this.btnPositionLoeschen.Margin = new System.Windows.Forms.Padding(4);
            this.btnPositionLoeschen.Name = "btnPositionLoeschen";
            this.btnPositionLoeschen.Size = new System.Drawing.Size(132, 28);
            this.btnPositionLoeschen.TabIndex = 21;
            this.btnPositionLoeschen.Text = "Position löschen";
            this.btnPositionLoeschen.UseVisualStyleBackColor = true;
            this.btnPositionLoeschen.Click += new System.EventHandler(this.btnPositionLoeschen_Click);
            // 
            // btnNeuePosition
            // 
            this.btnNeuePosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNeuePosition.Location = new System.Drawing.Point(155, 57);
            this.btnNeuePosition.Margin = new System.Windows.Forms.Padding(4);
            this.btnNeuePosition.Name = "btnNeuePosition";
            this.btnNeuePosition.Size = new System.Drawing.Size(120, 28);
            this.btnNeuePosition.TabIndex = 20;
            this.btnNeuePosition.Text = "Neue Position";
            this.btnNeuePosition.UseVisualStyleBackColor = true;
            this.btnNeuePosition.Click += new System.EventHandler(this.btnNeuePosition_Click);
            // 
            // cmbPosition
            // 
            this.cmbPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Location = new System.Drawing.Point(125, 23);
            this.cmbPosition.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(148, 25);
            this.cmbPosition.TabIndex = 18;
            this.cmbPosition.Text = "1";
            this.cmbPosition.TextChanged += new System.EventHandler(this.cmbPosition_TextChanged);
            this.cmbPosition.SelectedIndexChanged += new System.EventHandler(this.cmbPosition_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(11, 28);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 17);
            this.label4.TabIndex = 17;
            this.label4.Text = "Position";
            // 
            // grpAllgVorgaben
            // 
            this.grpAllgVorgaben.Controls.Add(this.txtDatum);
            this.grpAllgVorgaben.Controls.Add(this.txtBemerkung);
            this.grpAllgVorgaben.Controls.Add(this.txtStueckzahl);
            this.grpAllgVorgaben.Controls.Add(this.label2);
            this.grpAllgVorgaben.Controls.Add(this.label3);
            this.grpAllgVorgaben.Controls.Add(this.lblStueckzahl);
            this.grpAllgVorgaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAllgVorgaben.Location = new System.Drawing.Point(8, 146);
            this.grpAllgVorgaben.Margin = new System.Windows.Forms.Padding(4);
            this.grpAllgVorgaben.Name = "grpAllgVorgaben";
            this.grpAllgVorgaben.Padding = new System.Windows.Forms.Padding(4);
            this.grpAllgVorgaben.Size = new System.Drawing.Size(285, 126);
            this.grpAllgVorgaben.TabIndex = 25;
            this.grpAllgVorgaben.TabStop = false;
            this.grpAllgVorgaben.Text = "Allgemeine Vorgaben";
            // 
            // txtDatum
            // 
            this.txtDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDatum.Location = new System.Drawing.Point(123, 89);
            this.txtDatum.Margin = new System.Windows.Forms.Padding(4);
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(148, 23);
            this.txtDatum.TabIndex = 13;
            this.txtDatum.TextChanged += new System.EventHandler(this.txtDatum_TextChanged);
            // 
            // txtBemerkung
            // 
            this.txtBemerkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBemerkung.Location = new System.Drawing.Point(123, 57);
            this.txtBemerkung.Margin = new System.Windows.Forms.Padding(4);
            this.txtBemerkung.Name = "txtBemerkung";
            this.txtBemerkung.Size = new System.Drawing.Size(148, 23);
            this.txtBemerkung.TabIndex = 12;
            this.txtBemerkung.TextChanged += new System.EventHandler(this.txtBemerkung_TextChanged);
            // 
            // txtStueckzahl
            // 
            this.txtStueckzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStueckzahl.Location = new System.Drawing.Point(123, 25);
            this.txtStueckzahl.Margin = new System.Windows.Forms.Padding(4);
            this.txtStueckzahl.Name = "txtStueckzahl";
            this.txtStueckzahl.Size = new System.Drawing.Size(148, 23);
            this.txtStueckzahl.TabIndex = 11;
            this.txtStueckzahl.TextChanged += new System.EventHandler(this.txtStueckzahl_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 92);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Datum";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 60);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Bemerkung";
            // 
            // lblStueckzahl
            // 
            this.lblStueckzahl.AutoSize = true;
            this.lblStueckzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStueckzahl.Location = new System.Drawing.Point(8, 28);
            this.lblStueckzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStueckzahl.Name = "lblStueckzahl";
            this.lblStueckzahl.Size = new System.Drawing.Size(69, 17);
            this.lblStueckzahl.TabIndex = 0;
            this.lblStueckzahl.Text = "Stückzahl";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.Transparent;
            this.tabPage6.Controls.Add(this.cmbOrthogonalMass);
            this.tabPage6.Controls.Add(this.btnStandard);
            this.tabPage6.Controls.Add(this.chkbxOrthogonalFangen);
            this.tabPage6.Controls.Add(this.lblOrthogonalMass);
            this.tabPage6.Location = new System.Drawing.Point(4, 28);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage6.Size = new System.Drawing.Size(328, 597);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "Optionen";
            // 
            // cmbOrthogonalMass
            // 
            this.cmbOrthogonalMass.FormattingEnabled = true;
            this.cmbOrthogonalMass.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cmbOrthogonalMass.Location = new System.Drawing.Point(211, 44);
            this.cmbOrthogonalMass.Margin = new System.Windows.Forms.Padding(4);
            this.cmbOrthogonalMass.Name = "cmbOrthogonalMass";
            this.cmbOrthogonalMass.Size = new System.Drawing.Size(76, 24);
            this.cmbOrthogonalMass.TabIndex = 10;
            this.cmbOrthogonalMass.TextChanged += new System.EventHandler(this.cmbOrthogonalMass_TextChanged);
            // 
            // btnStandard
            // 
            this.btnStandard.Location = new System.Drawing.Point(12, 84);
            this.btnStandard.Margin = new System.Windows.Forms.Padding(4);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(276, 28);
            this.btnStandard.TabIndex = 9;
            this.btnStandard.Tag = "Standardeinstellungen verändern";
            this.btnStandard.Text = "Standardeinstellungen";
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // chkbxOrthogonalFangen
            // 
            this.chkbxOrthogonalFangen.AutoSize = true;
            this.chkbxOrthogonalFangen.Checked = true;
            this.chkbxOrthogonalFangen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxOrthogonalFangen.Location = new System.Drawing.Point(12, 16);
            this.chkbxOrthogonalFangen.Margin = new System.Windows.Forms.Padding(4);
            this.chkbxOrthogonalFangen.Name = "chkbxOrthogonalFangen";
            this.chkbxOrthogonalFangen.Size = new System.Drawing.Size(157, 21);
            this.chkbxOrthogonalFangen.TabIndex = 8;
            this.chkbxOrthogonalFangen.Text = "Orthogonal fangen?";
            this.chkbxOrthogonalFangen.UseVisualStyleBackColor = true;
            this.chkbxOrthogonalFangen.CheckedChanged += new System.EventHandler(this.chkbxOrthogonalFangen_CheckedChanged);
            // 
            // lblOrthogonalMass
            // 
            this.lblOrthogonalMass.AutoSize = true;
            this.lblOrthogonalMass.Location = new System.Drawing.Point(8, 48);
            this.lblOrthogonalMass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrthogonalMass.Name = "lblOrthogonalMass";
            this.lblOrthogonalMass.Size = new System.Drawing.Size(188, 17);
            this.lblOrthogonalMass.TabIndex = 7;
            this.lblOrthogonalMass.Text = "Orthogonales Fangmaß [cm]";
            // 
            // lblDebug
            // 
            this.lblDebug.AutoSize = true;
            this.lblDebug.Enabled = false;
            this.lblDebug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebug.Location = new System.Drawing.Point(1164, 38);
            this.lblDebug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDebug.Name = "lblDebug";
            this.lblDebug.Size = new System.Drawing.Size(50, 17);
            this.lblDebug.TabIndex = 25;
            this.lblDebug.Text = "Debug";
            this.lblDebug.Visible = false;
            // 
            // chkBxDebug
            // 
            this.chkBxDebug.AutoSize = true;
            this.chkBxDebug.Enabled = false;
            this.chkBxDebug.Location = new System.Drawing.Point(1143, 38);
            this.chkBxDebug.Margin = new System.Windows.Forms.Padding(4);
            this.chkBxDebug.Name = "chkBxDebug";
            this.chkBxDebug.Size = new System.Drawing.Size(18, 17);
            this.chkBxDebug.TabIndex = 24;
            this.chkBxDebug.UseVisualStyleBackColor = true;
            this.chkBxDebug.Visible = false;
            this.chkBxDebug.CheckedChanged += new System.EventHandler(this.chkBxDebug_CheckedChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNewProject,
            this.tsBtnOpenProject,
            this.tsBtnSaveProject,
            this.toolStripSeparator1,
            this.tsBtnPrintBestellung,
            this.tsBtnPrintPreview,
            this.toolStripSeparator11,
            this.tsBtnPrintResult,
            this.tsBtnPrintPreviewResult});
            this.toolStrip2.Location = new System.Drawing.Point(0, 28);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1335, 25);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsBtnNewProject
            // 
            this.tsBtnNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNewProject.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnNewProject.Image")));
            this.tsBtnNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNewProject.Name = "tsBtnNewProject";
            this.tsBtnNewProject.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNewProject.Text = "Neues Projekt";
            this.tsBtnNewProject.Click += new System.EventHandler(this.tsBtnNewProject_Click);
            // 
            // tsBtnOpenProject
            // 
            this.tsBtnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOpenProject.Image")));
            this.tsBtnOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpenProject.Name = "tsBtnOpenProject";
            this.tsBtnOpenProject.Size = new System.Drawing.Size(23, 22);
            this.tsBtnOpenProject.Text = "Projekt öffnen";
            this.tsBtnOpenProject.Click += new System.EventHandler(this.tsBtnOpenProject_Click);
            // 
            // tsBtnSaveProject
            // 
            this.tsBtnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSaveProject.Image")));
            this.tsBtnSaveProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveProject.Name = "tsBtnSaveProject";
            this.tsBtnSaveProject.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSaveProject.Text = "Projekt speichern";
            this.tsBtnSaveProject.Click += new System.EventHandler(this.tsBtnSaveProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnPrintBestellung
            // 
            this.tsBtnPrintBestellung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrintBestellung.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintBestellung.Image")));
            this.tsBtnPrintBestellung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintBestellung.Name = "tsBtnPrintBestellung";
            this.tsBtnPrintBestellung.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrintBestellung.Text = "Drucken Bestellung";
            this.tsBtnPrintBestellung.Click += new System.EventHandler(this.tsBtnPrintBestellung_Click);
            // 
            // tsBtnPrintPreview
            // 
            this.tsBtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintPreview.Image")));
            this.tsBtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintPreview.Name = "tsBtnPrintPreview";
            this.tsBtnPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrintPreview.Text = "Druckvorschau Bestellung";
            this.tsBtnPrintPreview.Click += new System.EventHandler(this.tsBtnPrintPreview_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnPrintResult
            // 
            this.tsBtnPrintResult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrintResult.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintResult.Image")));
            this.tsBtnPrintResult.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintResult.Name = "tsBtnPrintResult";
            this.tsBtnPrintResult.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrintResult.Text = "Drucken Bemessung";
            this.tsBtnPrintResult.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // tsBtnPrintPreviewResult
            // 
            this.tsBtnPrintPreviewResult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrintPreviewResult.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintPreviewResult.Image")));
            this.tsBtnPrintPreviewResult.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintPreviewResult.Name = "tsBtnPrintPreviewResult";
            this.tsBtnPrintPreviewResult.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrintPreviewResult.Text = "Druckvorschau Bemessung";
            this.tsBtnPrintPreviewResult.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Sandwichanker Projektdateien|*.spr|Alle Dateien|*.*";
            this.openFileDialog.InitialDirectory = "%USERDATA%";
            this.openFileDialog.Title = "Sandwichanker Projekt öffnen";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "spr";
            this.saveFileDialog.Filter = "Sandwichanker Projektdateien|*.spr|Alle Dateien|*.*";
            this.saveFileDialog.InitialDirectory = "%USERDATA%";
            this.saveFileDialog.Title = "Sandwichanker Projekt speichern";
            // 
            // oeffnungenProcess
            // 
            this.oeffnungenProcess.StartInfo.Domain = "";
            this.oeffnungenProcess.StartInfo.FileName = "SWRES.Exe";
            this.oeffnungenProcess.StartInfo.LoadUserProfile = false;
            this.oeffnungenProcess.StartInfo.Password = null;
            this.oeffnungenProcess.StartInfo.StandardErrorEncoding = null;
            this.oeffnungenProcess.StartInfo.StandardOutputEncoding = null;
            this.oeffnungenProcess.StartInfo.UserName = "";
            this.oeffnungenProcess.SynchronizingObject = this;
            this.oeffnungenProcess.Exited += new System.EventHandler(this.oeffnungenProcess_Exited);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "spr";
            this.saveFileDialog1.Filter = "Sandwichanker Projektdateien|*.spr|Alle Dateien|*.*";
            this.saveFileDialog1.InitialDirectory = "%USERDATA%";
            this.saveFileDialog1.Title = "Sandwichanker Projekt speichern";
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "C:\\Windows\\Help\\mui\\0407\\aclui.CHM";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(1224, 30);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(95, 31);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // Sandwichanker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1335, 815);
            this.Controls.Add(this.lblDebug);
            this.Controls.Add(this.chkBxDebug);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.dgvCoords);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sandwichanker";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "zenderio Bemessungsprogramm für Sandwichanker  ";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sandwichanker_FormClosing);
            this.Load += new System.EventHandler(this.Sandwichanker_Load);
            this.SizeChanged += new System.EventHandler(this.SandwichProto_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoords)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.grpBesteller.ResumeLayout(false);
            this.grpBesteller.PerformLayout();
            this.grpAufsteller.ResumeLayout(false);
            this.grpAufsteller.PerformLayout();
            this.grpProjektdaten.ResumeLayout(false);
            this.grpProjektdaten.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.grpNadelVorgaben.ResumeLayout(false);
            this.grpNadelVorgaben.PerformLayout();
            this.grpAnkervorgaben.ResumeLayout(false);
            this.grpAnkervorgaben.PerformLayout();
            this.grpPositionen.ResumeLayout(false);
            this.grpPositionen.PerformLayout();
            this.grpAllgVorgaben.ResumeLayout(false);
            this.grpAllgVorgaben.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
