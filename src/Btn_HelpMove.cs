/*
 * Slides this object sideways through seven help pages. StartPoint and EndPoint receive the
 * swipe's start and end positions and choose the next or previous page. Every frame, Update eases
 * the x position toward that page's entry in moveX.
 */
using UnityEngine;

public class Btn_HelpMove : MonoBehaviour
{
    private Transform HelpAni;
    private float startPoint;
    private float[] moveX;
    private int pageNumber;
    private bool smoothM;
    private float dataX = 101;
	
    public virtual void Start ()
    {
        HelpAni = this.gameObject.transform.Find("help"); 
        
        // Slot 0 is x=101, the off-screen spot used by OutPage. Pages 1 to 7 start at 100 and step
        // left by 0.6608, so page 3 is 100 - 2*0.6608 = 98.6784.
        moveX = new float[8];
        moveX[0] = 101;
        
        for (int i = 1; i < 8; i++) {
            moveX[i] = 100-((i-1)*(0.6608f));
        }
        
        // Moves from page 0 to page 1, so the first page slides into view.
        NextPage();
    }
	
    public virtual void Update ()
    {
        SmoothMove();
    }
	
    public virtual void  StartPoint ( float pos  )
    {
        smoothM = false;
        startPoint = pos;
    }
	
    public virtual void  EndPoint ( float pos  )
    {
        float resultPos = pos - startPoint;
        // A drag shorter than 0.05 in either direction keeps the current page. A positive delta (a
        // drag to the right) goes back one page.
        if(resultPos > 0.05f) {
            PrevPage();   
        } else if(resultPos < -0.05f) {
            NextPage();
        }
        dataX = this.gameObject.transform.position.x;
    }
	
    public virtual void  NextPage ()
    {
        pageNumber = pageNumber + 1;
        // Pages are held to the range 1 to 7, which keeps moveX indexing inside its eight slots.
        if(pageNumber > 7) pageNumber = 7;
        string clipName = "help0" + pageNumber;
        smoothM = true;
    }
	
    public virtual void  PrevPage ()
    {
        pageNumber = pageNumber - 1;
        if(pageNumber < 1) pageNumber = 1;
        string clipName = "help0" + pageNumber;
        smoothM = true;
    }
	
    public virtual void  OutPage ()
    {
        pageNumber = 0;
        smoothM = true;
    }
	
    public virtual void  SmoothMove ()
    {
        // Each frame covers 7*deltaTime of the remaining distance, about 11.7% at 60 fps, giving
        // an easing slide.
        this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, (new Vector3 (moveX[pageNumber], this.gameObject.transform.position.y, this.gameObject.transform.position.z)), Time.deltaTime * 7);
    }
}
