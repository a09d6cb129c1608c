/*
 * Builds a two-page commissioning PDF on the user's Desktop from the installation form's current
 * values when the export button is clicked. The handler greys out the button and writes five
 * embedded bitmap resources to the Desktop as PNG files, so the PDF library can load them by path.
 * It then places every element at fixed coordinates. Page 1 holds the header, the date and a
 * checklist of thirteen tick-or-cross rows; page 2 holds the configuration summary, the oil limit
 * table and the footer. A finally block closes the document if it is still open and deletes the
 * PNG files. On success the user gets a message and the file is opened; on failure the button is
 * restored and the exception is rethrown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Click handler that does the whole export in one pass on the UI thread; every position
        /// below is an absolute coordinate in PDF points, measured from the bottom-left corner of
        /// the page.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            // The button stays disabled and grey while the export runs. Both exit paths restore it
            // to enabled and red: the catch block on failure, and the end of the method on
            // success.
            btn_PDF.Enabled = false;
            btn_PDF.BackColor = Color.Gray;

            //Create File
            String pathDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The format string variable is reused. Here it is the file-name date pattern; further
            // down it is reassigned to a time pattern. The time pattern uses hyphens because
            // colons are not allowed in Windows file names.
            string date = "yyyy-MM-dd";
            String currentDate = DateTime.Now.ToString(date);
            DateTime createDate = DateTime.Now;
            // ToShortDateString follows the current culture's short date pattern, so the date
            // printed inside the PDF can look different from the yyyy-MM-dd date in the file name.
            string shortDate = createDate.ToShortDateString();
            date = "hh-mm-ss";
            // In .NET custom format strings, hh is the hour on a 12-hour clock.
            String currentTime = DateTime.Now.ToString(date);

            //Set frames for PDF
            String frame1 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/header13122023.png";
            // These PNG paths are fixed names on the Desktop. They must match the paths deleted in
            // the finally block, or the temporary files would stay behind.
            String frame2 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/CheckFalse13122023.png";
            String frame3 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/CheckTrue13122023.png";
            String frame4 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/OilTable13122023.png";
            String frame5 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/pdfFooter13122023.png";
            // The output path is Desktop/<yyyy-MM-dd>_<hh-mm-ss>_Commissioning_Protocol.pdf. Two
            // exports started within the same second resolve to the same file name.
            String dest = pathDesktop + "/" + currentDate + "_" + currentTime + "_Commissioning_Protocol.pdf";

            //Copy PNG resources to desktop for access
            Properties.Resources.PDF_Export_Header.Save(frame1);
            // The resources are written before the try block. ImageDataFactory.Create below reads
            // each image from its path, so every file has to exist before the first Create call.
            Properties.Resources.Checkbox_Checked.Save(frame3);
            Properties.Resources.Checkbox_false.Save(frame2);
            Properties.Resources.Oil_table_PDF.Save(frame4);
            Properties.Resources.Pdf_Footer.Save(frame5);

            //Document settings
            PdfDocument pdfDoc = null;
            // pdfDoc is declared outside the try block so the finally block can still reach it and
            // close it if layout fails partway.
            try
            {
            // PdfWriter opens the destination file for writing here. The file only becomes a
            // complete, readable PDF once the document is closed.
            pdfDoc = new PdfDocument(new iText.Kernel.Pdf.PdfWriter(dest));
            // The Document uses the library's default page size, A4, which is about 595 by 842
            // points. No margins matter here, because every element gets a fixed position instead
            // of flowing.
            iText.Layout.Document document = new iText.Layout.Document(pdfDoc);

            //Add header image
            var logo = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(frame1));
            // The header is stretched to 600 by 300 points and anchored at y=550, so it covers the
            // strip from y=550 up to the top edge of page 1.
            logo.ScaleAbsolute(600f, 300f);
            // The two-argument form of SetFixedPosition gives no page number, so the element goes
            // on the current page, which is page 1.
            logo.SetFixedPosition(0f, 550f);
            document.Add(logo);

            //Add date to pdf
            Paragraph date_d = new Paragraph("Checklist:                                                                " + shortDate.ToString());
            // SetFixedPosition(left, bottom, width) puts the paragraph in a box 500 points wide
            // starting at x=50. The run of spaces pushes the date toward the right side of that
            // box.
            date_d.SetFixedPosition(50, 500, 500);
            date_d.SetBold();
            date_d.SetFontSize(18);
            document.Add(date_d);

            //Checkbox with the information in the installation tab
            var tick = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(frame3));
            // Both icons are created once at 13 by 13 points. Each checklist row moves one of them
            // to its own y before adding it.
            tick.ScaleAbsolute(13f, 13f);
            var crossed = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(frame2));
            crossed.ScaleAbsolute(13f, 13f);

            // Every checklist row follows the same pattern. The icon sits at x=50, starting at
            // y=480 and dropping 30 points per row; the label sits at x=80, 3 points lower so the
            // text lines up with the icon. For example, row 4 puts its icon at 390 and its label
            // at 387, and row 13 ends at 120 and 117.
            if (Check1 == true)
            {
                tick.SetFixedPosition(50, 480);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 480);
                document.Add(crossed);
            }
            // Rows 1 to 7 take their text from labels on the form. Rows 8 to 13 further down use
            // fixed strings written in this method.
            Paragraph checkLabel = new Paragraph(lbl_check1.Text);
            checkLabel.SetFixedPosition(80, 477, 500);
            document.Add(checkLabel);

            if (Check2 == true)
            {
                tick.SetFixedPosition(50, 450);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 450);
                document.Add(crossed);
            }
            Paragraph checkLabel2 = new Paragraph(lbl_check2.Text);
            checkLabel2.SetFixedPosition(80, 447, 500);
            document.Add(checkLabel2);

            if (Check3 == true)
            {
                tick.SetFixedPosition(50, 420);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 420);
                document.Add(crossed);
            }
            Paragraph checkLabel3 = new Paragraph(lbl_check3.Text);
            checkLabel3.SetFixedPosition(80, 417, 500);
            document.Add(checkLabel3);

            if (Check4 == true)
            {
                tick.SetFixedPosition(50, 390);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 390);
                document.Add(crossed);
            }
            Paragraph checkLabel4 = new Paragraph(lbl_check4.Text);
            checkLabel4.SetFixedPosition(80, 387, 500);
            document.Add(checkLabel4);

            if (Check5 == true)
            {
                tick.SetFixedPosition(50, 360);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 360);
                document.Add(crossed);
            }
            Paragraph checkLabel5 = new Paragraph(lbl_check5.Text);
            checkLabel5.SetFixedPosition(80, 357, 500);
            document.Add(checkLabel5);

            if (Check6 == true)
            {
                tick.SetFixedPosition(50, 330);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 330);
                document.Add(crossed);
            }
            Paragraph checkLabel6 = new Paragraph(lbl_check6.Text);
            checkLabel6.SetFixedPosition(80, 327, 500);
            document.Add(checkLabel6);

            if (Check7 == true)
            {
                tick.SetFixedPosition(50, 300);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 300);
                document.Add(crossed);
            }
            Paragraph checkLabel7 = new Paragraph(lbl_check7.Text);
            checkLabel7.SetFixedPosition(80, 297, 500);
            document.Add(checkLabel7);

            if (Check8 == true)
            {
                tick.SetFixedPosition(50, 270);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 270);
                document.Add(crossed);
            }
            // From this row on the label text is hard-coded, so changing the matching form labels
            // does not change these rows.
            Paragraph checkLabel8 = new Paragraph("The oil limit is between the limits");
            checkLabel8.SetFixedPosition(80, 267, 500);
            document.Add(checkLabel8);

            if (Check9 == true)
            {
                tick.SetFixedPosition(50, 240);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 240);
                document.Add(crossed);
            }
            Paragraph checkLabel9 = new Paragraph("The optional degassing module is connected");
            checkLabel9.SetFixedPosition(80, 237, 500);
            document.Add(checkLabel9);

            if (Check10 == true)
            {
                tick.SetFixedPosition(50, 210);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 210);
                document.Add(crossed);
            }
            Paragraph checkLabel10 = new Paragraph("The optional dewatering module is connected");
            checkLabel10.SetFixedPosition(80, 207, 500);
            document.Add(checkLabel10);

            if (Check11 == true)
            {
                tick.SetFixedPosition(50, 180);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 180);
                document.Add(crossed);
            }
            Paragraph checkLabel11 = new Paragraph("The Fieldbus/DI DO port is connected");
            checkLabel11.SetFixedPosition(80, 177, 500);
            document.Add(checkLabel11);

            if (Check12 == true)
            {
                tick.SetFixedPosition(50, 150);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 150);
                document.Add(crossed);
            }
            Paragraph checkLabel12 = new Paragraph("The STO port (21X1) is connected");
            checkLabel12.SetFixedPosition(80, 147, 500);
            document.Add(checkLabel12);

            if (Check13 == true)
            {
                tick.SetFixedPosition(50, 120);
                document.Add(tick);
            }
            else
            {
                crossed.SetFixedPosition(50, 120);
                document.Add(crossed);
            }
            Paragraph checkLabel13 = new Paragraph("The power supply is correctly connected");
            checkLabel13.SetFixedPosition(80, 117, 500);
            document.Add(checkLabel13);

            //add page number on first page
            Paragraph page1 = new Paragraph("Page 1/2");
            // The page number box spans x=50 to x=550 and is centered, so "Page 1/2" lands in the
            // middle of the page bottom at y=20.
            page1.SetBold();
            page1.SetTextAlignment(TextAlignment.CENTER);
            page1.SetFixedPosition(50, 20, 500);
            document.Add(page1);

            //Typecode
            Paragraph typecode = new Paragraph("Typecode CytroBox:");
            typecode.SetFontSize(18);
            // The four-argument overload SetFixedPosition(page, left, bottom, width) places the
            // paragraph on page 2. Every element from here to the end passes page 2 the same way.
            typecode.SetFixedPosition(2, 50, 750, 500);
            typecode.SetBold();
            document.Add(typecode);

            // The type code is the fixed prefix followed by the six type text boxes joined by
            // slashes. For example, boxes holding A, B, C, D, E and F give the prefix plus
            // "A/B/C/D/E/F".
            Paragraph typecode_Value = new Paragraph("Cytrobox-" + tBox_type1.Text + "/" + tBox_type2.Text + "/" + tBox_type3.Text + "/" + tBox_type4.Text + "/" + tBox_type5.Text + "/" + tBox_type6.Text);
            typecode_Value.SetFontSize(18);
            typecode_Value.SetFixedPosition(2, 50, 720, 500);
            document.Add(typecode_Value);

            //Explosion values
            Paragraph Pump = new Paragraph("Pump:");
            // The summary rows put a bold caption at x=50 and its value at x=300, in boxes 200
            // points wide. The rows step down 20 points each, from y=690.
            Pump.SetFixedPosition(2, 50, 690, 200);
            Pump.SetBold();
            document.Add(Pump);
            // expltype31, expltype32 and expltype51 are fields on the form that are passed
            // straight in as paragraph text.
            Paragraph PumpValue = new Paragraph(expltype31);
            PumpValue.SetFixedPosition(2, 300, 690, 200);
            document.Add(PumpValue);

            Paragraph Motor = new Paragraph("Motor:");
            Motor.SetFixedPosition(2, 50, 670, 200);
            Motor.SetBold();
            document.Add(Motor);
            Paragraph MotorValue = new Paragraph(expltype32);
            MotorValue.SetFixedPosition(2, 300, 670, 200);
            document.Add(MotorValue);

            Paragraph Drive = new Paragraph("Drive:");
            Drive.SetFixedPosition(2, 50, 650, 200);
            Drive.SetBold();
            document.Add(Drive);
            // Prepending "" turns the label text into the paragraph string as it stands.
            Paragraph DriveValue = new Paragraph("" + label283.Text);
            DriveValue.SetFixedPosition(2, 300, 650, 200);
            document.Add(DriveValue);

            Paragraph Drive2 = new Paragraph("Second Drive:");
            Drive2.SetFixedPosition(2, 50, 630, 200);
            Drive2.SetBold();
            document.Add(Drive2);
            Paragraph DriveValue2 = new Paragraph("" + lblConfigDrive2.Text);
            DriveValue2.SetFixedPosition(2, 300, 630, 200);
            document.Add(DriveValue2);

            Paragraph Oil_Cool = new Paragraph("Oil Cooling:");
            Oil_Cool.SetFixedPosition(2, 50, 610, 200);
            Oil_Cool.SetBold();
            document.Add(Oil_Cool);
            Paragraph Oil_Cool_Value = new Paragraph(expltype51);
            Oil_Cool_Value.SetFixedPosition(2, 300, 610, 200);
            document.Add(Oil_Cool_Value);

            Paragraph Oil_pressure = new Paragraph("Oil Treatment:");
            Oil_pressure.SetFixedPosition(2, 50, 590, 200);
            Oil_pressure.SetBold();
            document.Add(Oil_pressure);
            // The second character of type5 selects a cumulative list of oil treatment lines,
            // stacked 15 points apart. "A" prints one line; "B" adds a second at 575; "C" adds a
            // third at 560; "D" adds a fourth at 545. Any other character leaves the value column
            // empty. Indexing [1] requires type5 to have at least two characters.
            if (type5[1].ToString() == "A")
            {
                Paragraph Oil_treatmentValue = new Paragraph("Pressure Filter");
                Oil_treatmentValue.SetFixedPosition(2, 300, 590, 200);
                document.Add(Oil_treatmentValue);
            }
            else if (type5[1].ToString() == "B")
            {
                Paragraph Oil_treatmentValue = new Paragraph("Pressure Filter");
                Oil_treatmentValue.SetFixedPosition(2, 300, 590, 200);
                document.Add(Oil_treatmentValue);
                Paragraph Oil_treatmentValueb = new Paragraph("Return flow filter");
                Oil_treatmentValueb.SetFixedPosition(2, 300, 575, 200);
                document.Add(Oil_treatmentValueb);
            }
            else if (type5[1].ToString() == "C")
            {
                Paragraph Oil_treatmentValue = new Paragraph("Pressure Filter");
                Oil_treatmentValue.SetFixedPosition(2, 300, 590, 200);
                document.Add(Oil_treatmentValue);
                Paragraph Oil_treatmentValueb = new Paragraph("Return flow filter");
                Oil_treatmentValueb.SetFixedPosition(2, 300, 575, 200);
                document.Add(Oil_treatmentValueb);
                Paragraph Oil_treatmentValuec = new Paragraph("Degassing");
                Oil_treatmentValuec.SetFixedPosition(2, 300, 560, 200);
                document.Add(Oil_treatmentValuec);
            }
            else if (type5[1].ToString() == "D")
            {
                Paragraph Oil_treatmentValue = new Paragraph("Pressure Filter");
                Oil_treatmentValue.SetFixedPosition(2, 300, 590, 200);
                document.Add(Oil_treatmentValue);
                Paragraph Oil_treatmentValueb = new Paragraph("Return flow filter");
                Oil_treatmentValueb.SetFixedPosition(2, 300, 575, 200);
                document.Add(Oil_treatmentValueb);
                Paragraph Oil_treatmentValuec = new Paragraph("Degassing");
                Oil_treatmentValuec.SetFixedPosition(2, 300, 560, 200);
                document.Add(Oil_treatmentValuec);
                Paragraph Oil_treatmentValued = new Paragraph("Dewatering");
                Oil_treatmentValued.SetFixedPosition(2, 300, 545, 200);
                document.Add(Oil_treatmentValued);
            }


            Paragraph CoolType1 = new Paragraph("Cooling Type:");
            CoolType1.SetFixedPosition(2, 50, 525, 200);
            CoolType1.SetBold();
            document.Add(CoolType1);
            // CoolType 1, 2 and 3 each map to a fixed description. Any other value leaves the
            // caption without a value beside it.
            if (CoolType == 1)
            {
                Paragraph Cooltype_Value = new Paragraph("Continuous water cooling");
                Cooltype_Value.SetFixedPosition(2, 300, 525, 200);
                document.Add(Cooltype_Value);
            }
            else if (CoolType == 2)
            {
                Paragraph Cooltype_Value = new Paragraph("Water cooling with valve");
                Cooltype_Value.SetFixedPosition(2, 300, 525, 200);
                document.Add(Cooltype_Value);
            }
            else if (CoolType == 3)
            {
                Paragraph Cooltype_Value = new Paragraph("Compressor cooling");
                Cooltype_Value.SetFixedPosition(2, 300, 525, 200);
                document.Add(Cooltype_Value);
            }

            Paragraph Oilstuff4 = new Paragraph("Optional Oil Cooling:");
            Oilstuff4.SetFixedPosition(2, 50, 505, 200);
            Oilstuff4.SetBold();
            document.Add(Oilstuff4);
            // Concatenating with "" prints an empty value when Cooling is null, rather than
            // failing.
            Paragraph Oilstuff4Value = new Paragraph("" + Cooling);
            Oilstuff4Value.SetFixedPosition(2, 300, 505, 200);
            document.Add(Oilstuff4Value);

            Paragraph Exist = new Paragraph("Connection Type:");
            Exist.SetFixedPosition(2, 50, 485, 200);
            Exist.SetBold();
            document.Add(Exist);
            // Only a null Connect prints "Not selected". An empty string passes through and prints
            // as a blank value.
            if (Connect == null)
            {
                Paragraph Existt = new Paragraph("Not selected");
                Existt.SetFixedPosition(2, 300, 485, 200);
                document.Add(Existt);
            }
            else
            {
                Paragraph Existt = new Paragraph("" + Connect);
                Existt.SetFixedPosition(2, 300, 485, 200);
                document.Add(Existt);
            }

            Paragraph ConnectType11 = new Paragraph("Connection to upper PLC:");
            ConnectType11.SetFixedPosition(2, 50, 465, 200);
            ConnectType11.SetBold();
            document.Add(ConnectType11);
            // The numeric connection code maps to a label: 6, 4, 3 and 5 each have their own text.
            // Every other value, for example 0 or 7, falls through to "DI DO".
            if (ConnectType == 6)
            {
                Paragraph ConnectType1 = new Paragraph("Sercos");
                ConnectType1.SetFixedPosition(2, 300, 465, 200);
                document.Add(ConnectType1);
            }
            else if (ConnectType == 4)
            {
                Paragraph ConnectType1 = new Paragraph("ProfiNet");
                ConnectType1.SetFixedPosition(2, 300, 465, 200);
                document.Add(ConnectType1);
            }
            else if (ConnectType == 3)
            {
                Paragraph ConnectType1 = new Paragraph("EtherNet");
                ConnectType1.SetFixedPosition(2, 300, 465, 200);
                document.Add(ConnectType1);
            }
            else if (ConnectType == 5)
            {
                Paragraph ConnectType1 = new Paragraph("EtherCat");
                ConnectType1.SetFixedPosition(2, 300, 465, 200);
                document.Add(ConnectType1);
            }
            else
            {
                Paragraph ConnectType1 = new Paragraph("DI DO");
                ConnectType1.SetFixedPosition(2, 300, 465, 200);
                document.Add(ConnectType1);
            }

            // The rows jump from y=465 to y=415 here, leaving a 50-point gap between the
            // connection block and the pressure block.
            Paragraph MaxPressure = new Paragraph("Max. System Pressure:");
            MaxPressure.SetFixedPosition(2, 50, 415, 200);
            MaxPressure.SetBold();
            document.Add(MaxPressure);
            // "bar" is appended with no space, so a text box holding 250 prints as "250bar".
            Paragraph MaxPressure1 = new Paragraph(txtMaxSystemPressure.Text + "bar");
            MaxPressure1.SetFixedPosition(2, 300, 415, 200);
            document.Add(MaxPressure1);

            Paragraph PressureRelievValve = new Paragraph("Pressure Relief Valve:");
            PressureRelievValve.SetFixedPosition(2, 50, 395, 200);
            PressureRelievValve.SetBold();
            document.Add(PressureRelievValve);
            // The relief valve value comes from a label, not a text box, and gets the same unit
            // suffix.
            Paragraph PressureRelievValve1 = new Paragraph(lblValveSetting.Text + "bar");
            PressureRelievValve1.SetFixedPosition(2, 300, 395, 200);
            document.Add(PressureRelievValve1);

            Paragraph OilCoolingFunction = new Paragraph("Oil Cooling Function:");
            OilCoolingFunction.SetFixedPosition(2, 50, 375, 200);
            OilCoolingFunction.SetBold();
            document.Add(OilCoolingFunction);
            // Each function row reads one bit label. Only the exact text "1" prints "Activated";
            // "0", an empty string or anything else prints "Deactivated". The bits used are 2 for
            // oil cooling, 0 for degassing, 1 for dewatering, 20 for oil filter monitoring and 21
            // for return filter monitoring.
            if (P1380Bit2.Text == "1")
            {
                Paragraph OilCoolingFunction1 = new Paragraph("Activated");
                OilCoolingFunction1.SetFixedPosition(2, 300, 375, 200);
                document.Add(OilCoolingFunction1);
            }
            else
            {
                Paragraph OilCoolingFunction1 = new Paragraph("Deactivated");
                OilCoolingFunction1.SetFixedPosition(2, 300, 375, 200);
                document.Add(OilCoolingFunction1);
            }

            Paragraph DegassingFunction = new Paragraph("Degassing Function:");
            DegassingFunction.SetFixedPosition(2, 50, 355, 200);
            DegassingFunction.SetBold();
            document.Add(DegassingFunction);
            if (P1380Bit0.Text == "1")
            {
                Paragraph DegassingFunction1 = new Paragraph("Activated");
                DegassingFunction1.SetFixedPosition(2, 300, 355, 200);
                document.Add(DegassingFunction1);
            }
            else
            {
                Paragraph DegassingFunction1 = new Paragraph("Deactivated");
                DegassingFunction1.SetFixedPosition(2, 300, 355, 200);
                document.Add(DegassingFunction1);
            }

            Paragraph DewateringFunction = new Paragraph("Dewatering Function:");
            DewateringFunction.SetFixedPosition(2, 50, 335, 200);
            DewateringFunction.SetBold();
            document.Add(DewateringFunction);
            if (P1380Bit1.Text == "1")
            {
                Paragraph DewateringFunction1 = new Paragraph("Activated");
                DewateringFunction1.SetFixedPosition(2, 300, 335, 200);
                document.Add(DewateringFunction1);
            }
            else
            {
                Paragraph DewateringFunction1 = new Paragraph("Deactivated");
                DewateringFunction1.SetFixedPosition(2, 300, 335, 200);
                document.Add(DewateringFunction1);
            }

            Paragraph FilterMonitoring = new Paragraph("Oil Filter Monitoring:");
            FilterMonitoring.SetFixedPosition(2, 50, 315, 200);
            FilterMonitoring.SetBold();
            document.Add(FilterMonitoring);
            if (P1380Bit20.Text == "1")
            {
                Paragraph FilterMonitoring1 = new Paragraph("Activated");
                FilterMonitoring1.SetFixedPosition(2, 300, 315, 200);
                document.Add(FilterMonitoring1);
            }
            else
            {
                Paragraph FilterMonitoring1 = new Paragraph("Deactivated");
                FilterMonitoring1.SetFixedPosition(2, 300, 315, 200);
                document.Add(FilterMonitoring1);
            }

            Paragraph FilterMonitoring2 = new Paragraph("Return Filter Monitoring:");
            FilterMonitoring2.SetFixedPosition(2, 50, 295, 200);
            FilterMonitoring2.SetBold();
            document.Add(FilterMonitoring2);
            if (P1380Bit21.Text == "1")
            {
                Paragraph FilterMonitoring1 = new Paragraph("Activated");
                FilterMonitoring1.SetFixedPosition(2, 300, 295, 200);
                document.Add(FilterMonitoring1);
            }
            else
            {
                Paragraph FilterMonitoring1 = new Paragraph("Deactivated");
                FilterMonitoring1.SetFixedPosition(2, 300, 295, 200);
                document.Add(FilterMonitoring1);
            }

            // The oil table image is scaled to 500 by 140 and anchored at (50, 120) on page 2, so
            // it fills y=120 to y=260. The limit values below are drawn on top of it.
            var oilTable = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(frame4));
            oilTable.ScaleAbsolute(500, 140);
            oilTable.SetFixedPosition(2, 50, 120);
            document.Add(oilTable);

            // The temperature limits go on the row at y=185, in four columns at x=225, 301, 412
            // and 488. From left to right they are error minimum, warning minimum, warning maximum
            // and error maximum. Moving the image means moving these coordinates with it.
            Paragraph ETMin = new Paragraph(txtErrorTempMin.Text);
            ETMin.SetFixedPosition(2, 225, 185, 200);
            document.Add(ETMin);
            Paragraph WTMin = new Paragraph(txtWarningTempMin.Text);
            WTMin.SetFixedPosition(2, 301, 185, 200);
            document.Add(WTMin);
            Paragraph WTMax = new Paragraph(txtWarningTempMax.Text);
            WTMax.SetFixedPosition(2, 412, 185, 200);
            document.Add(WTMax);
            Paragraph ETMax = new Paragraph(txtErrorTempMax.Text);
            ETMax.SetFixedPosition(2, 488, 185, 200);
            document.Add(ETMax);

            // The oil level limits use the same four x columns on the row at y=139, so they sit
            // directly under the matching temperature values.
            Paragraph EOLMin = new Paragraph(txtErrorOilLevelMin.Text);
            EOLMin.SetFixedPosition(2, 225, 139, 200);
            document.Add(EOLMin);
            Paragraph WOLMin = new Paragraph(txtWarningOilLevelMin.Text);
            WOLMin.SetFixedPosition(2, 301, 139, 200);
            document.Add(WOLMin);
            Paragraph WOLMax = new Paragraph(txtWarningOilLevelMax.Text);
            WOLMax.SetFixedPosition(2, 412, 139, 200);
            document.Add(WOLMax);
            Paragraph EOLMax = new Paragraph(txtErrorOilLevelMax.Text);
            EOLMax.SetFixedPosition(2, 488, 139, 200);
            document.Add(EOLMax);

            // FOOTER
            var footer = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(frame5));
            footer.ScaleAbsolute(600f, 100f);
            // The footer image is 600 by 100 points, anchored at the page origin, so it covers the
            // bottom strip of page 2.
            footer.SetFixedPosition(2, 0, 0);
            document.Add(footer);

            //Footer Text: Fabricated via iText
            Paragraph footerText = new Paragraph("Created using iText ® Core 8.0.2");
            footerText.SetTextAlignment(TextAlignment.LEFT);
            // The footer text sits at the left in a 200-point box at y=20. It shares its baseline
            // with the centered page number added next.
            footerText.SetFixedPosition(2, 50, 20, 200);
            document.Add(footerText);

            //add page number on second page
            Paragraph page2 = new Paragraph("Page 2/2");
            page2.SetBold();
            page2.SetTextAlignment(TextAlignment.CENTER);
            // This is the same centered layout as the page 1 number, only placed on page 2.
            page2.SetFixedPosition(2, 50, 20, 500);
            document.Add(page2);

            //Close PDF Writer
            document.Close();
            }
            catch
            {
                // On any failure during layout, the button is restored before the exception is
                // rethrown. The success message and the opening of the file are then skipped.
                btn_PDF.Enabled = true;
                btn_PDF.BackColor = Color.FromArgb(223, 0, 36);
                throw;
            }
            finally
            {
                // After a successful Document.Close, IsClosed is true and nothing happens here.
                // After a failure, this close releases the output file.
                if (pdfDoc != null && !pdfDoc.IsClosed())
                {
                    try
                    {
                        // Errors from this close are swallowed. That keeps them from replacing the
                        // exception being rethrown, and lets the PNG deletion below still run.
                        pdfDoc.Close();
                    }
                    catch
                    {
                    }
                }

                //Delete temporary saved PNG
                File.Delete(frame1);
                // These deletions run on both the success and the failure path. File.Delete raises
                // no error for a path that does not exist.
                File.Delete(frame2);
                File.Delete(frame3);
                File.Delete(frame4);
                File.Delete(frame5);
            }

            //Msg Box output
            System.Windows.Forms.MessageBox.Show("PDF created and saved to your Desktop", "PDF created",
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            // The message box is modal, so the button is only restored after the user confirms.
            // Then the finished file's path is handed to Process.Start to open it.
            btn_PDF.Enabled = true;
            btn_PDF.BackColor = Color.FromArgb(223, 0, 36);
            Process.Start(dest);
        }
    }
}
