/*
 * Holds the fonts and colors shared by the rate-panel drawing code as mutable static fields;
 * ChangedStyle swaps the color fields between a dark and a light scheme. Because the fields are
 * static, one call changes what every reader sees from then on, and nothing in this class repaints
 * anything. ChangedStyle assigns colors only, so the border settings and every Font keep their
 * initial values whichever scheme is chosen.
 */
using System;
using System.Drawing;

namespace Brivalin.UI.CRateControl
{
    public class CStyle
    {
        public static Color BorderColor = Color.Silver; 
        public static float BorderSize = 1f;

        /// <summary>
        /// Both row colors start Transparent and get real colors only once ChangedStyle runs; every
        /// other color default already equals the "white" scheme.
        /// </summary>
        public static Color BackColor = Color.Transparent; //主背景色
        public static Color BackColor2 = Color.Transparent; //隔行背景色

        public static Font LFont = new System.Drawing.Font("微软雅黑", 9F);//一般文字字体
		public static Color LForeColor = Color.Black; //一般文字颜色

        public static Font HFont = new System.Drawing.Font("微软雅黑", 9F);//表头文字字体
        public static Color HForeColor = Color.Black; //表头文字颜色

        public static Font symbolFont1 = new System.Drawing.Font("微软雅黑", 8F, FontStyle.Bold);//证券名称字体
        public static Color symbolForeColor1 = Color.Black; //证券名称颜色

        public static Font symbolFont2 = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Bold);//一般文字的字体
        public static Color symbolForeColor2 = Color.Black; //一般文字的颜色



        /// <summary>
        /// The Font fields repeat this face name as a literal instead of reading FontName, so
        /// editing the constant alone leaves them unchanged.
        /// </summary>
        public const string FontName = "微软雅黑";
        /// <summary>
        /// color1 must be non-null because ToLower is called on it directly; the match ignores
        /// case, so "Black" or "BLACK" picks the dark scheme, and any value other than black or
        /// white leaves every field as it was.
        /// </summary>
        public static void ChangedStyle(string color1)
        {
            switch (color1.ToLower())
            {
                // 黑色背景
                case "black":
                    {
                        CStyle.BackColor2 = System.Drawing.Color.Black;
                        // In the dark scheme the main background is dark gray and the alternating
                        // rows are pure black, so alternate rows stand out by being darker.
                        CStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        CStyle.LForeColor = System.Drawing.Color.White;
                        CStyle.HForeColor = System.Drawing.Color.White;
                        CStyle.symbolForeColor1 = System.Drawing.Color.White;
                        CStyle.symbolForeColor2 = System.Drawing.Color.White;
                        CStyle.btForeColor = System.Drawing.Color.White;
                        CStyle.atForeColor = System.Drawing.Color.White;
                        CStyle. bForeColor = System.Drawing.Color.White;
                        CStyle.aForeColor = System.Drawing.Color.White;
                        // The gradient fades from a lighter gray to the same gray as BackColor,
                        // mirroring the light scheme's fade from White to Control.
                        CStyle.startColor = System.Drawing.Color.FromArgb(123, 123, 123);
                        CStyle.endColor = ColorTranslator.FromHtml("#333333");
                        // The current-trade and current-volume boxes get Transparent here, where
                        // the light scheme gives them the Control color.
                        CStyle.ctBackColor = System.Drawing.Color.Transparent;
                        CStyle.ctForeColor = Color.White;
                        CStyle.celltForeColor = System.Drawing.Color.White;
                        CStyle.mForeColor = System.Drawing.Color.White;
                        CStyle.lBackColor = System.Drawing.Color.Transparent;
                        CStyle.lastestForeColor = Color.White;
                    	break;
                    }
                case "white":
                    {
                        CStyle.BackColor2 = Color.White;
                        // Color.FromName("Control") resolves to the system Control color, so the
                        // light background follows the Windows color settings rather than a fixed
                        // value.
                        CStyle.BackColor = Color.FromName("Control");
                        CStyle.LForeColor = System.Drawing.Color.Black;
                        CStyle.HForeColor = System.Drawing.Color.Black;
                        CStyle.symbolForeColor1 = System.Drawing.Color.Black;
                        CStyle.symbolForeColor2 = System.Drawing.Color.Black;
                        CStyle.btForeColor = System.Drawing.Color.Black;
                        CStyle.atForeColor = System.Drawing.Color.Black;
                        CStyle.bForeColor = System.Drawing.Color.Black;
                        CStyle.aForeColor = System.Drawing.Color.Black;
                        CStyle.startColor = System.Drawing.Color.White;
                        CStyle.endColor = Color.FromName("Control");
                        CStyle.ctBackColor = Color.FromName("Control");
                        CStyle.ctForeColor = System.Drawing.Color.Black;
                        CStyle.celltForeColor = System.Drawing.Color.Black;
                        CStyle.mForeColor = System.Drawing.Color.Black;
                        CStyle.lBackColor = Color.FromName("Control");
                        CStyle.lastestForeColor = System.Drawing.Color.Black;
                        break;
                    }
            }
        }

        /// <summary>
        /// Only the color fields below are switched by ChangedStyle; the fonts keep these sizes and
        /// styles in both schemes.
        /// </summary>
        public static Font mFont = new System.Drawing.Font("微软雅黑", 14F);//昨收前后一般文字的字体
        public static Color mForeColor = Color.Black; //昨收前后一般文字的颜色

        public static Font iFont = new System.Drawing.Font("微软雅黑", 20F, FontStyle.Bold);//旧的大字体
        public static Font btFont = new System.Drawing.Font("微软雅黑", 9F);//买一买五表头文字的字体
        public static Color btForeColor = Color.Black;//买一买五表头文字的颜色

        public static Font atFont = new System.Drawing.Font("微软雅黑", 9F);//卖一卖五表头文字的字体
        public static Color atForeColor = Color.Black;//卖一卖五表头文字的颜色

        public static Font bFont = new System.Drawing.Font("微软雅黑", 35F, FontStyle.Bold);//买价最低大字体
        public static Color bForeColor = Color.Black;//买价最后大字体

        public static Font aFont = new System.Drawing.Font("微软雅黑", 35F, FontStyle.Bold);//卖价最低大字体
        public static Color aForeColor = Color.Black;//卖价最后大字体

        public static Color startColor = Color.White; //买卖价格框左上角颜色
        public static Color endColor = Color.FromName("Control"); //买卖价格框右下角颜色

        public static Color ctBackColor = Color.FromName("Control");//现成交框背景色

        public static Font ctFont = new System.Drawing.Font("微软雅黑", 10F, FontStyle.Bold);//现成交框大字体
        public static Color ctForeColor = Color.Black;//现成交框大字体颜色

        public static Font celltFont = new System.Drawing.Font("微软雅黑", 9F);//现成交框成交表头的字体
        public static Color celltForeColor = Color.Black;//现成交框成交表头的颜色

        public static Color lBackColor = Color.FromName("Control");//现量框背景色

        public static Font lastestFont = new System.Drawing.Font("微软雅黑", 7.5F);//现量框一般文字的字体
        public static Font lastestPxFont = new System.Drawing.Font("微软雅黑", 9F);//现量框前后值的字体
        public static Color lastestForeColor = Color.Black;//现量框一般文字的颜色
    }
}
