/*
 * Serializable holder of the player's saved choices, best score, settings and unlocked items, kept
 * in private fields behind get and update methods.
 */
using UnityEngine;
using System;

/// <summary>
/// Класс сохраняемого состояния. Вмещает в себя несколько опций.
/// </summary>
[Serializable]
public class SavedState {
    int selectedVehicleId;
    int selectedEventId;
    int bestScore;
    int selectedDifficult;
    int selectedFreeModeLocation;
    /// <summary>
    /// Pipe-separated unlocked ids, each followed by "|"; MICRO_brown is the id of the first player
    /// car in VehicleCollection.
    /// </summary>
    string unloackedContent = "MICRO_brown|01_time_attack|";
    bool isSoundMusic = true;
    bool isAccelerometer = true;
    public SavedState(){
    }
    public int getSelectedEventId(){
        return this.selectedEventId;
    }
    public void updateSelectedEventId(int i){
        this.selectedEventId = i;
    }
    public void updateSelectedVehicleId(int i){
        this.selectedVehicleId = i;
    }
    public int getSelectedVehicleId(){
        return this.selectedVehicleId;
    }
    public int getBestScore(){
        return this.bestScore;
    }
    /// <summary>
    /// Mathf.Round sends halves to the even number, then only a larger result is kept: with
    /// bestScore 12, 12.5 rounds to 12 and changes nothing, while 13.5 rounds to 14 and is stored.
    /// </summary>
    public void updateBestScore(float value){

        int tmp = (int)Mathf.Round(value);
        if (tmp > this.bestScore) {
            this.bestScore = tmp;
        }
    }
    /// <summary>
    /// A plain substring check, so an id already occurring inside stored text, such as "MICRO"
    /// within "MICRO_brown|", counts as present.
    /// </summary>
    public void updateUnloackedContent(string _id){
        if (!this.unloackedContent.Contains(_id)) {
            this.unloackedContent += _id + "|";
        }
    }
    public string getUnloackedContent(){
        return this.unloackedContent;
    }
    public bool isAccelerometerUsed(){
        return this.isAccelerometer;
    }
    public void setAccelerometerUsed(bool _val){
        this.isAccelerometer = _val;
    }
    public bool isSoundMusicUsed(){
        return this.isSoundMusic;
    }
    public void setSoundMusicUsed(bool _val){
        this.isSoundMusic = _val;
    }

    public int getSelectedDifficult(){
        return this.selectedDifficult;
    }
    public void updateSelectedDifficult(int i){
        this.selectedDifficult = i;
    }
    public int getSelectedFreeModeLocation(){
        return this.selectedFreeModeLocation;
    }
    public void updateSelectedFreeModeLocation(int i){
        this.selectedFreeModeLocation = i;
    }
}
