/*
 * Holds one on-screen comment's text, style and timing, and moves it sideways in 10 ms steps. The
 * constructor measures the text to work out the start position and the per-step offset, then calls
 * reset(). After that, each nextPos() call moves the comment one step and reports whether it still
 * has time left.
 */
using System;

namespace ChoiwaruPlayer {
    public class MsgData {
        public double startTime;
        public int style = 0;
        public int color = 0;
        public int track = 1;
        public String msg = "";
        public float stx = 740;//コメントの始点
        public float sty = 400;//コメントの下端位置
        public double stayTime = 10;//コメントの滞在時間
        public int fsize = 1;//コメントのフォントサイズ

        private float dstx = 740;
        private float dx = 5;//10ミリ秒間の描画位置のズレ
        private double lifeTime = 10;
        public bool visible = true;

        public MsgData(String msg, int track, double startTime, int style, int color, int fsize, double stayTime, float sty) {
            this.msg = msg;
            this.startTime = startTime;
            this.style = style;
            this.stayTime = stayTime;
            this.track = track;
            this.color = color;
            this.fsize = fsize;
            this.sty = sty;

            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(740, 480);
            System.Drawing.Graphics g =
                System.Drawing.Graphics.FromImage(bmp);

            // fsize 0 gives size 12, 1 gives 20, and any other value gives 32.
            int fsz = 20;
            if (this.fsize == 0) {
                fsz = 12;
            }
            else if (this.fsize == 1) {
                fsz = 20;
            }
            else {
                fsz = 32;
            }

            System.Drawing.Font f =
                new System.Drawing.Font("MS UI Gothic", fsz);
            System.Drawing.SizeF s = g.MeasureString(msg, f);
            var strWidth = s.Width;

            f.Dispose();
            g.Dispose();
            bmp.Dispose();

            // Spreads the full travel (740 plus text width) over stayTime*100 steps; for example,
            // a width of 260 with stayTime 10 gives 1000/1000, which is 1 pixel per step.
            dx = (740 + strWidth) / (float)(stayTime * 100);
            // Style 0 starts at the right edge and moves left, style 1 starts just past the left
            // edge and moves right, and any other style stays centred.
            if(style == 0) {
                dstx = 740;
                dx = -dx;
            } else if(style == 1) {
                dstx = -(strWidth);
            } else {
                dx = 0;
                dstx = (740 - strWidth) / 2;
            }
            reset();
        }
        public bool nextPos() {
            stx += dx;
            // Each call counts as 10 ms, so false comes once about stayTime seconds of calls have
            // used up lifeTime.
            lifeTime -= 0.01;
            if(lifeTime < 0) return false;
            return true;
        }
        public void reset() {
            // Restores both start position and life, so the comment can play again from the start.
            stx = dstx;
            lifeTime = stayTime;
        }
        public override string ToString() {
            return msg;
        }
        public void swVisible() {
            visible = !visible;
        }
    }
}
